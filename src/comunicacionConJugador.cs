/*
 * Shows a message dialog that pauses the game, requested through static fields. Other code fills
 * the static title and body and sets mostrarMensajeJugador, and the next Update translates both
 * through the BxAds language lookup, shows the canvas and sets Time.timeScale to 0. Gameplay stays
 * frozen until cerrarComunicacion hides the canvas and restores time scale 1.
 */
using UnityEngine;
using System;
using BxLib.BxAds;
using UnityEngine.UI;


[System.Serializable]
public class comunicacionConJugador : MonoBehaviour {
	public GameObject canvasMensaje;

	static public string mensajeAjugador;
	static public string tituloMensajeJugador;
	public Text textoMensaje;
	public Text tituloMensaje;

	static public bool mostrarMensajeJugador;
	// Use this for initialization
	public virtual void Start () {
		mostrarMensajeJugador = false;
		tituloMensajeJugador = "-.-";
		mensajeAjugador = "-.-";


	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		if (mostrarMensajeJugador) {

			mostrarMensajeJugador = false;
			manejadorSonidosCamara.huboSelecNivel = true;

			activarMensaje (mensajeAjugador, tituloMensajeJugador);

		}

	}




	public virtual void activarMensaje(string mensaje, string tituloDeMensaje){

		textoMensaje.text = obtenerTraduccion( mensaje);
		tituloMensaje.text = obtenerTraduccion (tituloDeMensaje);
	
		canvasMensaje.SetActive (true);
		Time.timeScale =  0;
	}

	public virtual void cerrarComunicacion (){

		 canvasMensaje.SetActive (false);
		Time.timeScale =  1;

	}

	/// <summary>
	/// Callers pass lookup keys rather than display text; the result is whatever BxAds returns for
	/// that key.
	/// </summary>
	public virtual string obtenerTraduccion(string texto){

		string traduccion = BxAds.GetInstance().GetLanguageValue(texto );	
			
		return traduccion;
	}






}

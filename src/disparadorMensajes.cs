/*
 * Shows a one-time message through comunicacionConJugador's static fields once
 * tiempoHastaPresentar seconds have passed. It records the message as shown by saving "SI" under
 * idMensaje in PlayerPrefs, so later scenes skip it. It can also activate canvasLuego the first
 * time it fires.
 */
using UnityEngine;

[System.Serializable]
public class disparadorMensajes : MonoBehaviour
{

	[Tooltip("asegurase que siempre sean distinto a todos los del juego usa playerprefs")]
	public string idMensaje;

	[Tooltip("si quiero motrar el canvas toque aqui despus del mensaje")]
	public bool mostrarCanvasLuego;

	[Tooltip("si quiero que el mensaje aparezca repetidamente hasta que se cumpla una condicion playerprefs (ejemplo la compra de determinada arma)")]
	public bool repetirHastaCondicion;

	[Tooltip("nombre del playerPrefs string que voy a revisar")]
	public string nombreDeCondicion;

	[Tooltip("valor del playerPrefs que se considera condicion cumplida, ejemplo PlayerPrefs(armablablacomprada )) si")]
	public string valorDeCondicion;

	[Tooltip("tiempo que quiero que espere hasta mostrar el mensaje")]
	public float tiempoHastaPresentar;

	public GameObject canvasLuego;


	[Tooltip("titulo del mensaje (se traduce asiq ue hay que agregarlo a string")]
	public string tituloDeMensaje;
	[Tooltip("cuerpo del mensaje (se traduce asiq ue hay que agregarlo a string")]
	public string cuerpoDeMensaje;

	public float contadorTiempo;

	[Tooltip("por ahora solo para debug")]
	public bool resetarCondicion;
	// Use this for initialization
	public virtual void Start()
	{

		// Clears the shown record and restarts the delay, so the message fires again; Update
		// repeats this check so the flag also works when toggled while running.
		if (resetarCondicion) {

			resetarCondicion = false;
			PlayerPrefs.SetString (idMensaje,  string.Empty);
			contadorTiempo = 0;

		}

		// While the saved string under nombreDeCondicion differs from valorDeCondicion, the shown
		// record is wiped each time the scene starts, so the message returns until the condition
		// holds.
		if ((repetirHastaCondicion) && (PlayerPrefs.GetString (nombreDeCondicion) != valorDeCondicion)) {
			PlayerPrefs.SetString (idMensaje, string.Empty);

		}

	}

	// Update is called once per frame
	public virtual void Update()
	{

		if (resetarCondicion) {

			resetarCondicion = false;
			PlayerPrefs.SetString (idMensaje,  string.Empty);
			contadorTiempo = 0;

		}


		// Once the delay is passed, the record is checked every frame but the message fires only
		// when it is not yet "SI".
		if (contadorTiempo <= tiempoHastaPresentar) { 


			contadorTiempo += Time.deltaTime;

		} else if (PlayerPrefs.GetString (idMensaje) != "SI") {

			PlayerPrefs.SetString (idMensaje, "SI");

			comunicacionConJugador.mensajeAjugador = cuerpoDeMensaje;
			comunicacionConJugador.tituloMensajeJugador = tituloDeMensaje;
			comunicacionConJugador.mostrarMensajeJugador = true;

			// The flag is cleared so canvasLuego is activated only once per instance.
			if (mostrarCanvasLuego) {
				mostrarCanvasLuego = false;
				canvasLuego.SetActive (true);

			}

		}






	}
}

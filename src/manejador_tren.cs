using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI; 


[Serializable]
public class manejador_tren: MonoBehaviour {
	[Header("=== character controller")]
	public float gravity = 1;
	public float velocidadAuto=1;
	public CharacterController charCont;
	public float velocidadTren;
	public int soyObjectoPunto;

	public bool activarAutomatico = false;
	public float tiempoHastaSonido;

	public GameObject trenObjeto;

	public bool destruirLuego;
	public float tiempoHastaDestruir;

	public bool unaVez = false;

	public AudioClip sonidoTren;

	// Use this for initialization
	public virtual void Start () {
		// The visible train stays hidden until its shotpoint is reached.
		trenObjeto.SetActive (false);
	}
	
	// Update is called once per frame
	public virtual void Update () {

		if (activarAutomatico == true) {
			//si soy el shotpoint que corresponde
			if (soyObjectoPunto == manejador_jugador_toon.shotpointActualJugad) {
				CharacterController charCont = (CharacterController)GetComponent(typeof(CharacterController));
				Vector3 forward = transform.TransformDirection(Vector3.forward);
				Vector3 right = transform.TransformDirection(Vector3.right);
				Vector3 up = transform.TransformDirection(Vector3.up);
				charCont.Move (up * -gravity * Time.deltaTime);
				//moviendo hasta el punto
				charCont.Move (forward * -3 * velocidadTren * Time.deltaTime); 
				if (unaVez == false) {
					unaVez = true;
					// The destroy timer starts at the first moving frame, so tiempoHastaDestruir
					// counts from the start of movement; only a train set to destruirLuego goes.
					if (destruirLuego) destruirEn ();
					StartCoroutine (hacerSonido ());
					trenObjeto.SetActive (true);
				}
			}
		}
	}

	//funcion destruir este objeto
	public virtual void destruirEn() {
		Destroy (gameObject, tiempoHastaDestruir);
	}


	public virtual IEnumerator hacerSonido() {
		yield return new WaitForSeconds (tiempoHastaSonido);
		GetComponent<AudioSource>().PlayOneShot(sonidoTren, 1);
	}
}

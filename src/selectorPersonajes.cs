/*
 * Cycles personajeNum through 1, 2 and 3. Each accepted cambiarPersonaje fires the rotarPersonajes
 * trigger, plays sonidoGiro and shows only the matching info panel. seleccionarPersonaje saves the
 * current number under personajeSeleccionado. guardarAlias saves a non-empty alias and, half a
 * second later, writes seleccionPersoRealiz and loads menu1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class selectorPersonajes : MonoBehaviour {

	public int personajeNum;
	public Animator animRota;
	public GameObject infoPersonaje1;
	public GameObject infoPersonaje2;
	public GameObject infoPersonaje3;
	public Text textoAlias;
	public GameObject cartelCompletar;
	public AudioClip sonidoGiro;
	public AudioClip sonidoSeleccion;
	/// <summary>
	/// Cleared by each accepted cambiarPersonaje call and restored by activarBoton one second
	/// later. Calls made in between are ignored.
	/// </summary>
	private bool activar;

	public virtual void Start () {
		this.personajeNum = 1;
		this.activar = true;
	}

	public virtual void Update () {
	}

	public virtual void cambiarPersonaje () {
		if ( this.activar == true ){
			this.activar = false;
			StartCoroutine (this.activarBoton());
			this.personajeNum ++;
			this.animRota.SetTrigger ("rotarPersonajes");
			this.GetComponent<AudioSource>().PlayOneShot ( sonidoGiro,1);
			this.infoPersonaje1.SetActive (false);
			this.infoPersonaje2.SetActive (false);
			this.infoPersonaje3.SetActive (false);
			// The wrap happens after the increment, so from 3 the value becomes 4 and then 1, and
			// panel 1 shows again.
			if ( this.personajeNum > 3 ) this.personajeNum = 1 ;
			if ( this.personajeNum == 1 ) this.infoPersonaje1.SetActive (true);
			if ( this.personajeNum == 2 ) this.infoPersonaje2.SetActive (true);
			if ( this.personajeNum == 3 ) this.infoPersonaje3.SetActive (true);
		}
	}

	public virtual void seleccionarPersonaje () {
		this.GetComponent<AudioSource>().PlayOneShot ( sonidoSeleccion,1);
		PlayerPrefs.SetInt ("personajeSeleccionado" , this.personajeNum);
	}

	public virtual void guardarAlias () {
		this.GetComponent<AudioSource>().PlayOneShot ( sonidoSeleccion,1);
		// With an empty alias nothing is saved and cartelCompletar is shown instead, though the
		// selection sound has already played.
		if ( this.textoAlias.text != string.Empty){
			PlayerPrefs.SetString ( "alias" , this.textoAlias.text );
			StartCoroutine (this.salir());
		}
		else this.cartelCompletar.SetActive ( true ); 
	}

	public virtual IEnumerator salir(){
		yield return new WaitForSeconds (0.5f);
		PlayerPrefs.SetInt ( "seleccionPersoRealiz" , 10 );
		Application.LoadLevel ("menu1");
	}

	public virtual IEnumerator activarBoton(){
		yield return new WaitForSeconds (1);
		this.activar = true;
	}

}

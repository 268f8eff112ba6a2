/*
 * At start, sets the attached AudioSource to volume 0.4 and mutes it unless fxSound is exactly
 * "SI". When manejador_jugador_toon.llegueFinNivel becomes true, it lowers the volume to 0.1 and
 * mutes the source two seconds later.
 */
using UnityEngine;
using System.Collections;

public class posteAlarma : MonoBehaviour {
	public AudioClip  alarma ;
	/// <summary>
	/// This latch makes the fade coroutine start once, not on every frame while the flag stays
	/// true.
	/// </summary>
	public bool unaVez;

	public virtual void Start () {
		this.GetComponent<AudioSource>().volume = 0.4f;
		if ( PlayerPrefs.GetString ("fxSound") == "SI" ) this.GetComponent<AudioSource>().mute = false;
		if ( PlayerPrefs.GetString ("fxSound") != "SI" ) this.GetComponent<AudioSource>().mute = true;
	}

	public virtual void Update () {
		if ( manejador_jugador_toon.llegueFinNivel && unaVez == false) {
			unaVez = true;
			StartCoroutine (bajarYapagar());
		}
	}

	public virtual IEnumerator bajarYapagar(){
		this.GetComponent<AudioSource>().volume = 0.1f;
		yield return new WaitForSeconds (2);
		this.GetComponent<AudioSource>().mute = true;
	}

}

/*
 * Keeps a camera object active while the player stays inside this trigger, and switches it off
 * tiempoHastaDesactivar seconds after the player leaves.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class camarasEspeciales : MonoBehaviour {


	public bool activoCamara;

	public GameObject camara;

	public GameObject zonaDeDeteccion;

	public float tiempoHastaDesactivar;


	
	// Update is called once per frame
	public virtual void Update () {
	
		if (activoCamara)
			camara.SetActive (true);
		else
			camara.SetActive (false);

	}

	public virtual void OnTriggerStay(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "jugador") { 

			activoCamara = true;

		}

	}

	public virtual void OnTriggerExit(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "jugador") { 

			// Each exit starts its own delay, so an earlier delay can clear the flag after the
			// player comes back, until the next OnTriggerStay sets it again.
			StartCoroutine (desactivoCamra ());

		}

	}

	public virtual IEnumerator desactivoCamra(){

		yield return new WaitForSeconds (tiempoHastaDesactivar);
		activoCamara = false;

	}


}

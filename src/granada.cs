using UnityEngine;
using System.Collections;

[System.Serializable]
public class granada : MonoBehaviour {

	public GameObject explosion;

	[Header ("=== character controller")]

	//Espejo de la gravedad de Unity//
	public float gravity = 70.0f;              

	//Velocidad/desplazamiento al caminar//
	public float velocidadAuto = 10.0f;         
	public float esperaXpunto;

	//Recoge los datos de CharacterController//
	public CharacterController charCont; 


	public float tiempo;

	public bool dejarDeAvanzar;



	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
			
	}

	public virtual void OnTriggerEnter(Collider collisionInfo)
	{
		// Any untagged collider, such as the ground, stops the grenade and starts the fuse.
		// Only the first touch starts the fuse, so touching two at once still explodes once.
		if (collisionInfo.gameObject.tag == "Untagged" && !dejarDeAvanzar) {

			dejarDeAvanzar = true;

			StartCoroutine ( explotoEn (tiempo));

		}

	}

	public virtual IEnumerator explotoEn(float tiempo) {
		yield return new WaitForSeconds (tiempo);

		// Tells the camera sound handler to play the explosion before the blast appears.
		manejadorSonidosCamara.huboExplosion = true;

		GameObject newShot = (GameObject)Instantiate (explosion, this.transform.position, this.transform.rotation);
		newShot.name = "explosion_granada";

		// Removes the grenade once its explosion is spawned.
		Destroy (this.gameObject);

	}


}

/*
 * When the trigger touches an object tagged "jugador" or "balaJugador", spawns the explosion
 * prefab at this projectile's position and rotation, names it "explosionMisil", and destroys the
 * projectile. Contacts with any other tag are ignored.
 */
using UnityEngine;

public class proyectilBazooka : MonoBehaviour {

	public GameObject explosion ;

	public virtual void Start () {
	
	}

	public virtual void Update () {
	
	}

	public virtual void OnTriggerEnter  ( Collider collisionInfo ) {
		if ( collisionInfo.gameObject.tag == "jugador"){
			GameObject  newBala2 = (GameObject)Instantiate( explosion, this.transform.position, this.transform.rotation );	
			newBala2.name = "explosionMisil";
			Destroy ( this.gameObject );
		}

		if ( collisionInfo.gameObject.tag == "balaJugador" ){
			GameObject  newBala2 = (GameObject)Instantiate( explosion, this.transform.position, this.transform.rotation );	
			newBala2.name = "explosionMisil";
			Destroy ( this.gameObject );
		}

	}

}

/*
 * Spawns the player bullet prefab, named "balaJugador", at this object on the next Update after
 * other code sets the static dispararAhora flag. Start drops any leftover request from before.
 */
using UnityEngine;

[System.Serializable]
public class disparadorToon : MonoBehaviour {

	public GameObject bala;
	public static bool dispararAhora;
	// Use this for initialization
	public virtual void Start () {

		dispararAhora = false;

	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		if (dispararAhora) {

			disparar ();

			dispararAhora = false;

		}

	}

	public virtual void disparar() {

		GameObject newShot = (GameObject)Instantiate (bala, this.transform.position, this.transform.rotation);
		newShot.name = "balaJugador";

	}
}

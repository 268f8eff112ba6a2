/*
 * Spawns the missed-shot effect prefab at this object whenever balaErrada is set, clearing the
 * flag first so each request makes one effect. The turret sets this flag on the first instance it
 * finds on itself or its children each time it fires.
 */
using UnityEngine;

[System.Serializable]
public class generador_balas_erradas : MonoBehaviour {

	public GameObject efectoBalaErrada;

	public GameObject puntoReferencia;

	public bool soyJugador;
	public bool balaErrada;

	public bool probando;
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		if (balaErrada) {
			balaErrada = false;

			GameObject newShot = (GameObject)Instantiate (efectoBalaErrada, this.transform.position, this.transform.rotation);
			newShot.name = "rastro_bala";

		}

	}




}

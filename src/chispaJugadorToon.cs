/*
 * Spawns the spark prefab at this object when other code sets the static hacerChispazo flag.
 * Update clears the flag first so one request gives one spawn, and Start drops any leftover
 * request.
 */
using UnityEngine;

[System.Serializable]
public class chispaJugadorToon : MonoBehaviour
{

	public GameObject chispa;
	static public bool hacerChispazo;
	// Use this for initialization
	public virtual void Start()
	{

		hacerChispazo = false;

	}

	// Update is called once per frame
	public virtual void Update()
	{

		if (hacerChispazo) {

			hacerChispazo = false;

			hacerChispa ();
		}

	}

	public virtual void hacerChispa() {

			GameObject newShot = (GameObject)Instantiate (chispa, this.transform.position, this.transform.rotation);
			newShot.name = "explosion";

	}
}

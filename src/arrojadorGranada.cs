/*
 * Throws a grenade or molotov prefab from this object's position and rotation 0.7 seconds after
 * other code sets the matching static flag. Update clears each flag before starting the coroutine,
 * so one request spawns one object, and setting both in one frame throws both.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class arrojadorGranada : MonoBehaviour
{
	public GameObject granada;
	public GameObject molotov;
	static public bool arrojarGranada;
	static public bool arrojarMolotov;


	// Use this for initialization
	public virtual void Start()
	{

	}

	// Update is called once per frame
	public virtual void Update()
	{

		if (arrojarGranada) {

			arrojarGranada = false;

			StartCoroutine (tiroGranada ());

		}

		if (arrojarMolotov) {

			arrojarMolotov = false;

			StartCoroutine (tiroMolotov ());


		}

	}

	public virtual IEnumerator tiroGranada() {
		yield return new WaitForSeconds (0.7f);

		GameObject newShot = (GameObject)Instantiate (granada, this.transform.position, this.transform.rotation);
		newShot.name = "granada";


	}

	public virtual IEnumerator tiroMolotov() {

		yield return new WaitForSeconds (0.7f);

		GameObject newShot = (GameObject)Instantiate (molotov, this.transform.position, this.transform.rotation);
		newShot.name = "molotov";


	}

}

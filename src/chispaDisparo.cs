using UnityEngine;

[System.Serializable]
public class chispaDisparo : MonoBehaviour {
	public bool chispazo;

	public GameObject chispa;
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		// The public flag is a one-shot request: one spark per set, then cleared.
		if (chispazo) {

			chispazo = false;

			GameObject newShot = (GameObject)Instantiate (chispa, this.transform.position, this.transform.rotation);
			newShot.name = "chispa";

		}

	}
}

/*
 * Four seconds after this object starts, spawns one copy of the boom prefab at its position and
 * rotation and names it "bala".
 */
using UnityEngine;
using System.Collections;

public class gg : MonoBehaviour {

	public GameObject boom;

	public virtual void Start () {
		StartCoroutine ( this.booom() );
	}

	public virtual void Update () {
	
	}

	public virtual IEnumerator booom(){
		yield return new WaitForSeconds (4);
		GameObject  newBala2 = (GameObject)Instantiate( boom, this.transform.position, this.transform.rotation );
		newBala2.name = "bala";
	}

}

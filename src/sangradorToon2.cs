/*
 * Setting sangrar to true gives one spawn of sangre, named "sangre", at this object's position and
 * rotation on the next Update.
 */
using UnityEngine;

public class sangradorToon2 : MonoBehaviour {

	public bool sangrar;

	public GameObject sangre;

	public virtual void Start () {
		this.sangrar = false;
	}

	// Update is called once per frame
	public virtual void Update () {
		if (this.sangrar == true){
			this.sangrar = false;
			GameObject  newBala2 = (GameObject)Instantiate( sangre , this.transform.position, this.transform.rotation );	
			newBala2.name = "sangre";
		}
	}
}

/*
 * At start, reads the weapon names saved under armaRanura1 and armaRanura2 and passes each to
 * indestructible.actualizarImagenRanuras with its slot number. It then copies indestructible's
 * static texturaRanura1G and texturaRanura2G sprites onto the images of ranura1 and ranura2.
 */
using UnityEngine;
using UnityEngine.UI;

public class panelRanuras : MonoBehaviour {

	public GameObject ranura1;
	public GameObject ranura2;

	public virtual void Start () {

		indestructible.actualizarImagenRanuras ( PlayerPrefs.GetString ( "armaRanura1" ) , 1 );
		indestructible.actualizarImagenRanuras ( PlayerPrefs.GetString ( "armaRanura2" ) , 2 );
		this.ranura1.GetComponent<Image> ().sprite = indestructible.texturaRanura1G;
		this.ranura2.GetComponent<Image> ().sprite = indestructible.texturaRanura2G;
	}

	public virtual void Update () {
	
	}

}

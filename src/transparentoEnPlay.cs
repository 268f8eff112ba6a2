/*
 * Holds references to a start point and eight numbered points; its empty Update does nothing with
 * them.
 */
using UnityEngine;

public class transparentoEnPlay : MonoBehaviour {

	public GameObject puntoArranque;
	public GameObject punto1;
	public GameObject punto2;
	public GameObject punto3;
	public GameObject punto4;
	public GameObject punto5;
	public GameObject punto6;
	public GameObject punto7;
	public GameObject punto8;

	public virtual void Update () {
	}
}

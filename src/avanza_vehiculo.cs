/*
 * Each frame, moves the CharacterController along the object's own forward axis at velocidad and
 * down its own up axis by gravity, for as long as the avanzaXtiempo countdown stays at or above
 * zero.
 */
using UnityEngine;

[System.Serializable]
public class avanza_vehiculo : MonoBehaviour {


	[Header ("=== character controller")]

	public float gravity = 1.0f; 
	public float walkSpeed = 1.0f; 

	public CharacterController charCont; 

	[Tooltip("si lo pongo distinto de cero avanza hasta que se cumpla ese tiempo ")]
	public float avanzaXtiempo;

	[Tooltip("velocidad del objeto")]
	public float velocidad;
	// Use this for initialization

	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));

		Vector3 forwardVec = transform.TransformDirection(Vector3.forward);
		Vector3 sideVec= transform.TransformDirection(Vector3.right);
		Vector3 upVec = transform.TransformDirection(Vector3.up);

		// With the default 0 it still moves for one frame before the countdown goes negative, and
		// after that it stays still for good.
		if (avanzaXtiempo >= 0) {


			avanzaXtiempo -= Time.deltaTime;

			controller.Move(upVec * -gravity * Time.deltaTime);

			controller.Move(forwardVec * 1 * velocidad * Time.deltaTime);

		}

	}

}

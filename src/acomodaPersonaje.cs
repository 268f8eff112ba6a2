/*
 * Reads the saved character number from PlayerPrefs at Start and activates the matching head: 1, 2
 * or 3. Any other value, including 0 when the key was never saved, activates none, and heads not
 * chosen are left as the scene set them.
 */
using UnityEngine;

[System.Serializable]
public class acomodaPersonaje : MonoBehaviour {
	public int personajeSeleccionado;

	[Header ("===>PERSONAJE1_SMITH")] 
	[Tooltip ("es head_G")]	public GameObject cabeza_1;

	[Tooltip ("es head_D")]	[Header ("===>PERSONAJE1_TORRES")] 
	public GameObject cabeza_2;

	[Tooltip ("es head_H")]	[Header ("===>PERSONAJE1_JOHN")] 
	public GameObject cabeza_3;



	// Use this for initialization
	public virtual void Start () {
		personajeSeleccionado = PlayerPrefs.GetInt ("personajeSeleccionado");
		acomodarPersonaje (personajeSeleccionado);


	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}

	public virtual void acomodarPersonaje(int numero){

		switch  (numero) {

		case 1:

			cabeza_1.SetActive (true);

			break;

		case 2:

			cabeza_2.SetActive (true);

			break;

		case 3:

			cabeza_3.SetActive (true);

			break;


		}


	}









}

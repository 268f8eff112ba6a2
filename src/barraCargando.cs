using UnityEngine;

[System.Serializable]
public class barraCargando : MonoBehaviour {



	public float valorMaximo;

	public float contSegundos;
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		// Fills from zero to full width over valorMaximo seconds; e.g. with 4 the bar sits at half
		// at 2 seconds.
		contSegundos += Time.deltaTime;

		// Stops updating once the time passes the maximum, so the bar stays near full.
		if (contSegundos <= valorMaximo) 
				transform.localScale = new Vector2 (contSegundos / valorMaximo , 1);
	}
}

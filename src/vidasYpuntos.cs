using UnityEngine;

/// <summary>
/// Level score and result: the kill count and the lose and win flags that the player, enemies,
/// turrets and posteAlarma share. A raised flag shows its screen.
/// </summary>
[System.Serializable]
public class vidasYpuntos : MonoBehaviour {

	[System.NonSerialized]
	public static int cantPresasAtrapadas;
	[System.NonSerialized]
	public static bool perdioNivel;
	[System.NonSerialized]
	public static bool ganoNivel;

	public GameObject canvasGanoNivel;
	public GameObject canvasPerdioNivel;

	public virtual void Start () {
		// The statics outlive the scene, so each level starts from zero.
		cantPresasAtrapadas = 0;
		perdioNivel = false;
		ganoNivel = false;
	}

	public virtual void Update () {

		if (ganoNivel) canvasGanoNivel.SetActive (true);

		if (perdioNivel) canvasPerdioNivel.SetActive (true);

	}
}

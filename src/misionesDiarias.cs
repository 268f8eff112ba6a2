/*
 * Pays out daily-mission rewards and starts missions. Both payout methods reset the saved
 * "misionesDiariasSeteado" string to "NO", play the money sound if the "fxSound" preference is
 * "SI", store the reward in PlayerPrefs, then reload the misionesDiarias scene.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class misionesDiarias: MonoBehaviour {

	public AudioClip sonidoDinero;

	// Use this for initialization
	public virtual void Start () {

	}
	
	// Update is called once per frame
	public virtual void Update () {
	
	}

	public virtual void cobrarMaletin(int cantidad) {
		PlayerPrefs.SetString("misionesDiariasSeteado","NO");
		if (PlayerPrefs.GetString("fxSound")=="SI") {
			GetComponent<AudioSource>().PlayOneShot(sonidoDinero, 1);
		}
		// A missing "dinero" key reads as 0, so the first payout stores just cantidad.
		PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + cantidad);
		Application.LoadLevel ("misionesDiarias");
	}

	public virtual void cobrarArma(string arma) {
		PlayerPrefs.SetString("misionesDiariasSeteado","NO");
		if (PlayerPrefs.GetString("fxSound")=="SI") {
			GetComponent<AudioSource>().PlayOneShot(sonidoDinero, 1);
		}
		// For example, arma "rifle" writes 10 under the key "rifle_comprada".
		string armaPlus = arma + "_comprada";
		PlayerPrefs.SetInt(armaPlus,10);
		Application.LoadLevel ("misionesDiarias");
	}

	public virtual void jugarMisionDiaria(int numeroMision) {
		// For example, numeroMision 3 loads the scene "LEVEL_day3".
		string levelName = "LEVEL_day" + numeroMision;
		Application.LoadLevel (levelName);

	}
}

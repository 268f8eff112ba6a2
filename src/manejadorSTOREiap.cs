using UnityEngine;

/// <summary>
/// Opens the store popup when the armory asks for it (not enough money or diamonds). It sells
/// nothing: no billing is written.
/// </summary>
[System.Serializable]
public class manejadorSTOREiap : MonoBehaviour {

	[System.NonSerialized]
	public static bool mostrarPopUpStore;

	public GameObject popUpStore;

	public virtual void Update () {

		if (mostrarPopUpStore) {
			mostrarPopUpStore = false;
			popUpStore.SetActive (true);
		}

	}
}

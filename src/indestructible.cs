using UnityEngine;

/// <summary>
/// Kept across levels. Holds the weapon images and gives the armory and the slot panel the image
/// of the weapon in each slot.
/// </summary>
[System.Serializable]
public class indestructible : MonoBehaviour {

	[Tooltip ("una imagen por arma, con el nombre del arma (aksu, glock, g36...)")]
	public Sprite[] imagenesArmas;

	[System.NonSerialized]
	public static Sprite texturaRanura1G;
	[System.NonSerialized]
	public static Sprite texturaRanura2G;

	private static indestructible instancia;

	public virtual void Awake () {
		instancia = this;
		DontDestroyOnLoad (gameObject);
	}

	/// <summary>
	/// Puts the image named like the weapon into the slot's static; no image matches an empty slot.
	/// </summary>
	public static void actualizarImagenRanuras (string arma, int ranura) {
		Sprite imagen = null;
		foreach (Sprite s in instancia.imagenesArmas)
			if (s.name == arma) imagen = s;

		if (ranura == 1) texturaRanura1G = imagen;
		if (ranura == 2) texturaRanura2G = imagen;
	}
}

using UnityEngine;

[System.Serializable]
public class onClicSniper : MonoBehaviour {

	/// <summary>
	/// Raised by the armory when a purchase is refused.
	/// </summary>
	[System.NonSerialized]
	public static bool popUpPrendido;
}

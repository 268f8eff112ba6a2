using UnityEngine;

[System.Serializable]
public class menuArmeria : MonoBehaviour {

	/// <summary>
	/// Raised by the armory when it asks for the store popup.
	/// </summary>
	[System.NonSerialized]
	public static bool mostrandoPopUpStore;
}

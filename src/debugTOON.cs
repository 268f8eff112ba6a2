/*
 * Debug helpers that edit saved progress directly in PlayerPrefs. They add to or zero the diamond
 * count, mark every listed weapon as not bought and clear both weapon slots and the chest gift
 * flag, or set every listed weapon's level back to 1.
 */
using UnityEngine;
[System.Serializable]
public class debugTOON : MonoBehaviour
{

	// Use this for initialization
	public virtual void Start()
	{

	}

	// Update is called once per frame
	public virtual void Update()
	{

	}

	public virtual void sumarDiamantes(int cantidad){

		// Reads and then writes, so a negative cantidad subtracts, and a key that was never saved
		// reads as 0.
		PlayerPrefs.SetInt ("diamantes", (PlayerPrefs.GetInt ("diamantes") + cantidad));
	}

	public virtual void ceroDiamantes(){

		PlayerPrefs.SetInt ("diamantes", 0);
	}


	public virtual void ningunaArmaComprada(){


		PlayerPrefs.SetInt ("aksu_comprada", 0);
		PlayerPrefs.SetInt ("glock_comprada", 0);
		PlayerPrefs.SetInt ("spas_comprada", 0);
		PlayerPrefs.SetInt ("fal_comprada", 0);
		PlayerPrefs.SetInt ("mac10_comprada", 0);
		PlayerPrefs.SetInt ("mp5k_comprada", 0);
		PlayerPrefs.SetInt ("ak47_comprada", 0);
		PlayerPrefs.SetInt ("uzi_comprada", 0);
		PlayerPrefs.SetInt ("deserteagle_comprada", 0);
		PlayerPrefs.SetInt ("ssg3000_comprada", 0);
		PlayerPrefs.SetInt ("svd_comprada", 0);
		PlayerPrefs.SetInt ("rpg_comprada", 0);
		PlayerPrefs.SetInt ("knife_comprada", 0);
		PlayerPrefs.SetInt ("g36_comprada", 0);
		PlayerPrefs.SetInt ("pkm_comprada", 0);

		// Both equipped-weapon slots are stored as empty strings rather than deleted.
		PlayerPrefs.SetString ("armaRanura1", string.Empty);

		PlayerPrefs.SetString ("armaRanura2", string.Empty);

		PlayerPrefs.SetInt ("regaloCofre", 0);


	}

	/// <summary>
	/// Every listed level is written as 1, the same value for each weapon.
	/// </summary>
	public virtual void nivelesArma0(){


		PlayerPrefs.SetInt ("aksu_nivel", 1);
		PlayerPrefs.SetInt ("glock_nivel", 1);
		PlayerPrefs.SetInt ("spas_nivel", 1);
		PlayerPrefs.SetInt ("fal_nivel", 1);
		PlayerPrefs.SetInt ("mac10_nivel", 1);
		PlayerPrefs.SetInt ("mp5k_nivel", 1);
		PlayerPrefs.SetInt ("ak47_nivel", 1);
		PlayerPrefs.SetInt ("uzi_nivel", 1);
		PlayerPrefs.SetInt ("deserteagle_nivel", 1);
		PlayerPrefs.SetInt ("ssg3000_nivel", 1);
		PlayerPrefs.SetInt ("svd_nivel", 1);
		PlayerPrefs.SetInt ("rpg_nivel", 1);
		PlayerPrefs.SetInt ("knife_nivel", 1);
		PlayerPrefs.SetInt ("g36_nivel", 1);
		PlayerPrefs.SetInt ("pkm_nivel", 1);







	}


}

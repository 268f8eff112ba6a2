/*
 * Applies a weapon material chosen by skin name: an empty name gives SKINnormal, "EEUU" gives
 * SKINeeuu, "BRASIL" gives SKINbbrasil, and any other name leaves the material unchanged. Both
 * methods write the name back to skinArma. Only actualizoSKIN sets the static nombreSkin, and
 * actualizoSKINenStart applies a flag skin only when its SKIN_ unlock int is 1.
 */
using UnityEngine;
using BxLib.BxAds;

public class skin_armas : MonoBehaviour {

	public Material SKINeeuu;
	public Material SKINbbrasil;
	public Material SKINnormal;
	/// <summary>
	/// Shared by every skin_armas instance; holds "", "eeuu" or "brasil" in lower case.
	/// </summary>
	[System.NonSerialized]
	public static string nombreSkin;

	public virtual void Start () {
			this.actualizoSKINenStart ( PlayerPrefs.GetString ( "skinArma" ));
	}

	public virtual void Update () {
	
	}

	public virtual void actualizoSKIN ( string nombreSkin){
		PlayerPrefs.SetString ("skinArma" , nombreSkin );
		if (nombreSkin==string.Empty){
			skin_armas.nombreSkin = string.Empty ;
			this.GetComponent<Renderer>().material = SKINnormal;
		}
		else if (nombreSkin=="EEUU"){
			skin_armas.nombreSkin = "eeuu" ;
			this.GetComponent<Renderer>().material = SKINeeuu;
		}
		else if (nombreSkin=="BRASIL"){
			skin_armas.nombreSkin = "brasil";
			this.GetComponent<Renderer>().material = SKINbbrasil;
		}
	}

	public virtual void actualizoSKINenStart ( string nombreSkin){
		PlayerPrefs.SetString ("skinArma" , nombreSkin );
		if (nombreSkin==string.Empty) this.GetComponent<Renderer>().material = SKINnormal;
		else if (nombreSkin=="EEUU") {
			if ( PlayerPrefs.GetInt ( "SKIN_eeuu") == 1 )this.GetComponent<Renderer>().material = SKINeeuu;
		}
		else if (nombreSkin=="BRASIL") {
			if ( PlayerPrefs.GetInt ( "SKIN_brasil") == 1 ) this.GetComponent<Renderer>().material = SKINbbrasil;
		}
	}


}

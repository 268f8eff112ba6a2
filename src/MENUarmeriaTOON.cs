/*
 * Runs a weapon shop screen: it steps through a fixed set of weapon objects, shows one at a time,
 * and buys, upgrades or equips the shown item into one of two slots. All persistent state lives in
 * PlayerPrefs, keyed by the shown object's name, such as "dinero", "diamantes", name + "_comprada"
 * and name + "_nivel". mostrarArma sets the static nombreDeArma, and Update then redraws texts,
 * slot images and buttons from it every frame, so buying or upgrading only has to change
 * PlayerPrefs. costoArma is the one price table that display, buying and upgrading all read.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class MENUarmeriaTOON : MonoBehaviour
{
	[Header("===>VARIABLES SETEO")]
	public int cantTotalArmas;

	[Header("===> ARMAS DEL JUEGO")]
	public GameObject arma1;

	public GameObject arma2;

	public GameObject arma3;

	public GameObject arma4;

	public GameObject arma5;

	public GameObject arma6;

	public GameObject arma7;

	public GameObject arma8;

	public GameObject arma9;

	public GameObject arma10;

	public GameObject arma11;

	public GameObject arma12;

	public GameObject arma13;

	public GameObject arma14;

	public GameObject arma15;

	public GameObject arma16;

	public GameObject arma17;

	public GameObject botiquin;

	public int costoAksu;

	public int costoGlock;

	public int costoSpas;

	public int costoFal;

	public int costoMac10;

	public int costoG36;

	public int costoMp5k;

	public int costoAk47;

	public int costoUzi;

	public int costoDeserteagle;

	public int costoSsg3000;

	public int costoSvd;

	public int costoRpg;

	public int costoPkm;

	public int costoKnife;

	public int costoRocket;

	public int costoGrenade;

	public int costoMolotov;

	public int costoBotiquin;

	public int costoMejorasAksu;

	public int costoMejorasGlock;

	public int costoMejorasSpas;

	public int costoMejorasFal;

	public int costoMejorasMac10;

	public int costoMejorasG36;

	public int costoMejorasMp5k;

	public int costoMejorasAk47;

	public int costoMejorasUzi;

	public int costoMejorasDeserteagle;

	public int costoMejorasSsg3000;

	public int costoMejorasSvd;

	public int costoMejorasRpg;

	public int costoMejorasPkm;

	public int costoMejorasKnife;

	public int costoMejorasRocket;

	public int costoMejorasGrenade;

	public int costoMejorasMolotov;

	[Header("===>VARIABLES DE FUNCIONAMIENTO")]
	public int armaNumero;

	/// <summary>
	/// Static, so every instance shares the selected name. Update, buying, upgrading and slot
	/// assignment all build their PlayerPrefs keys from it.
	/// </summary>
	[NonSerialized]
	public static string nombreDeArma;

	public Text textoNombreArma;

	public Text textoCostoArma;

	public Text textoCostoMejoraArma;

	public Text textoDiamantesArma;

	public Text textoNivelArma;

	public Text textoNombreRanura1;

	public Text textoNombreRanura2;

	public GameObject animaMejoraArma;

	public GameObject botonUse;

	public GameObject tildeComprado;

	public GameObject botonMejorar;

	public int costoMejora;

	public GameObject texturaRanura1;

	public GameObject texturaRanura2;

	public GameObject imagenClickComprar;

	public GameObject imagenClickRanura;

	public GameObject canvasRanuras;

	public GameObject arma;

	public Texture texArmasEEUU;

	public virtual void Start()
	{
		// Slot pictures are refreshed for both saved slot names, passing slot numbers 1 and 2,
		// before the first weapon is shown.
		indestructible.actualizarImagenRanuras(PlayerPrefs.GetString("armaRanura1"), 1);
		indestructible.actualizarImagenRanuras(PlayerPrefs.GetString("armaRanura2"), 2);
		armaNumero = 1;
		mostrarArma(armaNumero);
	}

	public virtual void Update()
	{
		// Everything on screen is rebuilt every frame from PlayerPrefs and nombreDeArma, so it
		// follows purchases and slot changes without separate refresh calls.
		texturaRanura1.GetComponent<Image>().sprite = indestructible.texturaRanura1G;
		texturaRanura2.GetComponent<Image>().sprite = indestructible.texturaRanura2G;
		textoNombreRanura1.text = PlayerPrefs.GetString("armaRanura1");
		textoNombreRanura2.text = PlayerPrefs.GetString("armaRanura2");
		textoNombreArma.text = nombreDeArma;
		textoNivelArma.text = PlayerPrefs.GetInt(nombreDeArma + "_nivel").ToString();
		// costoArma returns money, diamond and upgrade prices at indices 0, 1 and 2. It returns
		// null for names it does not know, so every selectable object must be named as one of its
		// cases.
		textoCostoArma.text = costoArma(nombreDeArma)[0].ToString();
		textoDiamantesArma.text = costoArma(nombreDeArma)[1].ToString();
		textoCostoMejoraArma.text = costoArma(nombreDeArma)[2].ToString();
		elijoSiMostrarBotonUse();
	}

	public virtual void mostrarArma(int numArma)
	{
		// Every object is hidden and the name cleared first, so exactly one object is visible
		// afterwards for 1 to 18 and none for any other number.
		arma1.SetActive(false);
		arma2.SetActive(false);
		arma3.SetActive(false);
		arma4.SetActive(false);
		arma5.SetActive(false);
		arma6.SetActive(false);
		arma7.SetActive(false);
		arma8.SetActive(false);
		arma9.SetActive(false);
		arma10.SetActive(false);
		arma11.SetActive(false);
		arma12.SetActive(false);
		arma13.SetActive(false);
		arma14.SetActive(false);
		arma15.SetActive(false);
		arma16.SetActive(false);
		botiquin.SetActive(false);
		arma17.SetActive(false);
		nombreDeArma = string.Empty;
		switch (numArma)
		{
		case 1:
			arma1.SetActive(true);
			nombreDeArma = arma1.name;
			break;
		case 2:
			arma2.SetActive(true);
			nombreDeArma = arma2.name;
			break;
		case 3:
			arma3.SetActive(true);
			nombreDeArma = arma3.name;
			break;
		case 4:
			arma4.SetActive(true);
			nombreDeArma = arma4.name;
			break;
		case 5:
			arma5.SetActive(true);
			nombreDeArma = arma5.name;
			textoCostoArma.text = costoAksu.ToString();
			break;
		case 6:
			arma6.SetActive(true);
			nombreDeArma = arma6.name;
			break;
		case 7:
			arma7.SetActive(true);
			nombreDeArma = arma7.name;
			break;
		case 8:
			arma8.SetActive(true);
			nombreDeArma = arma8.name;
			break;
		case 9:
			arma9.SetActive(true);
			nombreDeArma = arma9.name;
			textoCostoArma.text = costoAksu.ToString();
			break;
		case 10:
			arma10.SetActive(true);
			nombreDeArma = arma10.name;
			break;
		case 11:
			arma11.SetActive(true);
			nombreDeArma = arma11.name;
			break;
		case 12:
			arma12.SetActive(true);
			nombreDeArma = arma12.name;
			break;
		case 13:
			arma13.SetActive(true);
			nombreDeArma = arma13.name;
			break;
		// Index 14 shows arma17 and index 17 shows arma14. Every other index from 1 to 16 shows
		// the field with its own number, and 18 shows botiquin.
		case 14:
			arma17.SetActive(true);
			nombreDeArma = arma17.name;
			break;
		case 15:
			arma15.SetActive(true);
			nombreDeArma = arma15.name;
			break;
		case 16:
			arma16.SetActive(true);
			nombreDeArma = arma16.name;
			break;
		case 17:
			arma14.SetActive(true);
			nombreDeArma = arma14.name;
			break;
		case 18:
			botiquin.SetActive(true);
			nombreDeArma = botiquin.name;
			break;
		}
	}

	/// <summary>
	/// Steps forward with wrap-around. With cantTotalArmas 18, index 18 becomes 19, exceeds the
	/// total and resets to 1.
	/// </summary>
	public virtual void aumentoNumArma()
	{
		manejadorSonidosCamara.ganoNivel = true;
		armaNumero++;
		if (cantTotalArmas < armaNumero)
		{
			armaNumero = 1;
		}
		mostrarArma(armaNumero);
	}

	/// <summary>
	/// Steps back with wrap-around: index 1 becomes 0 and jumps to cantTotalArmas.
	/// </summary>
	public virtual void bajarNumArma()
	{
		manejadorSonidosCamara.ganoNivel = true;
		armaNumero--;
		if (armaNumero < 1)
		{
			armaNumero = cantTotalArmas;
		}
		mostrarArma(armaNumero);
	}

	/// <summary>
	/// The same item may not sit in both slots. If slot 2 already holds the shown name, nothing
	/// happens: the pop-up stays open and no sound flag is set. On success the slot name is saved,
	/// its picture refreshed and the slot canvas closed after 1.5 seconds.
	/// </summary>
	public virtual void asignoArmaRanura1()
	{
		if (PlayerPrefs.GetString("armaRanura2") != nombreDeArma)
		{
			manejadorSonidosCamara.huboCargaArma = true;
			PlayerPrefs.SetString("armaRanura1", nombreDeArma);
			indestructible.actualizarImagenRanuras(PlayerPrefs.GetString("armaRanura1"), 1);
			StartCoroutine(cerrarPopUpRanuras());
		}
	}

	/// <summary>
	/// Mirror of asignoArmaRanura1 for slot 2, refusing any name already in slot 1.
	/// </summary>
	public virtual void asignoArmaRanura2()
	{
		if (PlayerPrefs.GetString("armaRanura1") != nombreDeArma)
		{
			manejadorSonidosCamara.huboCargaArma = true;
			PlayerPrefs.SetString("armaRanura2", nombreDeArma);
			indestructible.actualizarImagenRanuras(PlayerPrefs.GetString("armaRanura2"), 2);
			StartCoroutine(cerrarPopUpRanuras());
		}
	}

	/// <summary>
	/// Price table for an item name. Index 0 is money, index 1 a fixed diamond price, and index 2
	/// the money per upgrade level. Knife and the consumables have an upgrade price of 0, and
	/// rocket has no diamond price.
	/// </summary>
	public virtual int[] costoArma(string nombreArma)
	{
		switch (nombreArma)
		{
		case "aksu":
			return new int[3] { costoAksu, 50, costoMejorasAksu };
		case "glock":
			return new int[3] { costoGlock, 50, costoMejorasGlock };
		case "spas":
			return new int[3] { costoSpas, 750, costoMejorasSpas };
		case "fal":
			return new int[3] { costoFal, 1000, costoMejorasFal };
		case "mac10":
			return new int[3] { costoMac10, 1200, costoMejorasMac10 };
		case "g36":
			return new int[3] { costoG36, 1200, costoMejorasG36 };
		case "mp5k":
			return new int[3] { costoMp5k, 2500, costoMejorasMp5k };
		case "ak47":
			return new int[3] { costoAk47, 2500, costoMejorasAk47 };
		case "uzi":
			return new int[3] { costoUzi, 3500, costoMejorasUzi };
		case "deserteagle":
			return new int[3] { costoDeserteagle, 4500, costoMejorasDeserteagle };
		case "ssg3000":
			return new int[3] { costoSsg3000, 4500, costoMejorasSsg3000 };
		case "svd":
			return new int[3] { costoSvd, 50, costoMejorasSvd };
		case "rpg":
			return new int[3] { costoRpg, 1500, costoMejorasRpg };
		case "pkm":
			return new int[3] { costoPkm, 2600, costoMejorasPkm };
		case "knife":
			return new int[3] { costoKnife, 1, 0 };
		case "rocket":
			return new int[3] { costoRocket, 0, 0 };
		case "grenade":
			return new int[3] { costoGrenade, 2, 0 };
		case "molotov":
			return new int[3] { costoMolotov, 2, 0 };
		case "medkit":
			return new int[3] { costoBotiquin, 2, 0 };
		// Unknown names, including the empty string left by an out-of-range index, give null, and
		// callers index the result directly.
		default:
			return null;
		}
	}

	public virtual void elijoSiMostrarBotonUse()
	{
		// A stored value of 10 marks ownership. The buttons show only for an owned, non-consumable
		// item below level 5. At level 5 the upgrade button, use button and tick all hide, and
		// grenade, molotov, rocket and medkit never show them.
		string claveComprada = nombreDeArma + "_comprada";
		if (PlayerPrefs.GetInt(claveComprada) == 10 && PlayerPrefs.GetInt(nombreDeArma + "_nivel") < 5 && nombreDeArma != "grenade" && nombreDeArma != "molotov" && nombreDeArma != "rocket" && nombreDeArma != "medkit")
		{
			// The knife is never upgraded: it shows use and the tick, but no upgrade.
			botonMejorar.SetActive(nombreDeArma != "knife");
			botonUse.SetActive(true);
			tildeComprado.SetActive(true);
		}
		else
		{
			botonMejorar.SetActive(false);
			botonUse.SetActive(false);
			tildeComprado.SetActive(false);
		}
	}

	public virtual void comprarArma()
	{
		// Both currencies must cover the price before either is deducted. For example, with spas
		// costing 2000 money and its 750 diamonds, a player holding 3000 and 800 ends with 1000
		// and 50.
		if (costoArma(nombreDeArma)[0] <= PlayerPrefs.GetInt("dinero") && costoArma(nombreDeArma)[1] <= PlayerPrefs.GetInt("diamantes"))
		{
			manejadorSonidosCamara.compra = true;
			PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") - costoArma(nombreDeArma)[0]);
			PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes") - costoArma(nombreDeArma)[1]);
			// Ownership is written on every successful purchase without reading it first. For
			// grenade, molotov and medkit, each purchase also adds one to their stock counter.
			string claveComprada = nombreDeArma + "_comprada";
			PlayerPrefs.SetInt(claveComprada, 10);
			if (nombreDeArma == "grenade")
			{
				PlayerPrefs.SetInt("cantidad_granadas", PlayerPrefs.GetInt("cantidad_granadas") + 1);
			}
			if (nombreDeArma == "molotov")
			{
				PlayerPrefs.SetInt("cantidad_molotov", PlayerPrefs.GetInt("cantidad_molotov") + 1);
			}
			if (nombreDeArma == "medkit")
			{
				PlayerPrefs.SetInt("cantidad_botiquin", PlayerPrefs.GetInt("cantidad_botiquin") + 1);
			}
		}
		else
		{
			// When either currency falls short nothing is charged; instead static flags on four
			// other classes are raised.
			manejadorSonidosCamara.bloqueado = true;
			onClicSniper.popUpPrendido = true;
			manejadorSTOREiap.mostrarPopUpStore = true;
			menuArmeria.mostrandoPopUpStore = true;
		}
	}

	/// <summary>
	/// Only money is checked. The level rises by one per call with no cap here; the limit of 5
	/// comes from elijoSiMostrarBotonUse hiding the upgrade button.
	/// </summary>
	public virtual void mejorarArma()
	{
		if (costoArma(nombreDeArma)[2] <= PlayerPrefs.GetInt("dinero"))
		{
			manejadorSonidosCamara.compra = true;
			PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") - costoArma(nombreDeArma)[2]);
			PlayerPrefs.SetInt(nombreDeArma + "_nivel", PlayerPrefs.GetInt(nombreDeArma + "_nivel") + 1);
			StartCoroutine(efectoMejoraArma());
		}
	}

	/// <summary>
	/// Shows the upgrade effect object for 2.5 seconds. Overlapping upgrades start separate
	/// coroutines, and the first one to finish hides it.
	/// </summary>
	public virtual System.Collections.IEnumerator efectoMejoraArma()
	{
		animaMejoraArma.SetActive(true);
		yield return new WaitForSeconds(2.5f);
		animaMejoraArma.SetActive(false);
	}

	/// <summary>
	/// Waits 1.5 seconds so the slot change stays visible before the slot canvas closes.
	/// </summary>
	public virtual System.Collections.IEnumerator cerrarPopUpRanuras()
	{
		yield return new WaitForSeconds(1.5f);
		canvasRanuras.SetActive(false);
	}

	public virtual void texturaArmas(string nombreTextura)
	{
	}

	/// <summary>
	/// Both skins cost 1200 diamonds and count as owned once their SKIN_ key holds 1. An owned skin
	/// or too few diamonds only raises the blocked flag. The skin comes from the static
	/// skin_armas.nombreSkin, and names other than eeuu and brasil do nothing.
	/// </summary>
	public virtual void comprarSKIN()
	{
		Debug.Log(skin_armas.nombreSkin);
		if (skin_armas.nombreSkin == "eeuu")
		{
			if (PlayerPrefs.GetInt("diamantes") >= 1200 && PlayerPrefs.GetInt("SKIN_eeuu") != 1)
			{
				PlayerPrefs.SetInt("SKIN_eeuu", 1);
				PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes") - 1200);
				manejadorSonidosCamara.compra = true;
			}
			else
			{
				manejadorSonidosCamara.bloqueado = true;
			}
		}
		if (skin_armas.nombreSkin == "brasil")
		{
			if (PlayerPrefs.GetInt("diamantes") >= 1200 && PlayerPrefs.GetInt("SKIN_brasil") != 1)
			{
				PlayerPrefs.SetInt("SKIN_brasil", 1);
				PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes") - 1200);
				manejadorSonidosCamara.compra = true;
			}
			else
			{
				manejadorSonidosCamara.bloqueado = true;
			}
		}
	}
}

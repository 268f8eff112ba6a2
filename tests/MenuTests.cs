// Menus: the armory, its panels, skins and character selection.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests the armory menu, the skin purchase and the character selector. Armeria builds a full
/// armory: sound on so that played clips are recorded, a sprite named after every weapon, a hidden
/// store popup and the weapon objects assigned in list order. Purchases, levels, slots and skins
/// are read back from PlayerPrefs keys made from the weapon name, such as "g36_comprada" and
/// "g36_nivel". Tests move through the weapons with aumentoNumArma and bajarNumArma, or with IrA,
/// which steps forward until the current name matches.
/// </summary>
public class MenuTests : Escena
{
	/// <summary>
	/// The order is the armory's cycle: aksu is first and g36 is five steps on. Sprite names match
	/// weapon names, so slot images can be checked through sprite.name.
	/// </summary>
	static readonly string[] armas = { "aksu", "glock", "spas", "fal", "mac10", "g36", "mp5k", "ak47", "uzi", "deserteagle", "ssg3000", "svd", "rpg", "pkm", "knife", "grenade", "molotov" };

	manejadorSonidosCamara sonidos;
	GameObject popUpStore;

	MENUarmeriaTOON Armeria ()
	{
		PlayerPrefs.SetString ("fxSound", "SI");
		indestructible imagenes = Script<indestructible> ();
		imagenes.imagenesArmas = Array.ConvertAll (armas, a => new Sprite (a));
		sonidos = Script<manejadorSonidosCamara> ();
		manejadorSTOREiap store = Script<manejadorSTOREiap> ();
		popUpStore = store.popUpStore = Oculto ("popUpStore");
		MENUarmeriaTOON armeria = Script<MENUarmeriaTOON> ();
		// 18 is the 17 listed weapons plus the medkit, which is why stepping back from aksu wraps
		// around to "medkit".
		armeria.cantTotalArmas = 18;
		for (int i = 0; i < armas.Length; i++)
			typeof(MENUarmeriaTOON).GetField ("arma" + (i + 1)).SetValue (armeria, Oculto (armas [i]));
		armeria.botiquin = Oculto ("medkit");
		armeria.texturaRanura1 = Objeto ("ranura1");
		armeria.texturaRanura1.AddComponent<Image> ();
		armeria.texturaRanura2 = Objeto ("ranura2");
		armeria.texturaRanura2.AddComponent<Image> ();
		armeria.costoG36 = 500;
		Host.FillBlanks ();
		// The upgrade animation is hidden after FillBlanks so tests can see mejorarArma turn it
		// on.
		armeria.animaMejoraArma.SetActive (false);
		Host.Frame ();
		return armeria;
	}

	[Fact]
	public void Sin_dinero_la_compra_se_bloquea_y_abre_el_store ()
	{
		MENUarmeriaTOON armeria = Armeria ();
		for (int i = 1; i < 6; i++) armeria.aumentoNumArma ();
		Assert.Equal ("g36", MENUarmeriaTOON.nombreDeArma);
		// g36 costs 500 money. At 499, plenty of diamonds do not help: the purchase is blocked,
		// the blocked sound plays, the store popup opens and the request flag is cleared.
		PlayerPrefs.SetInt ("dinero", 499);
		PlayerPrefs.SetInt ("diamantes", 5000);
		sonidos.GetComponent<AudioSource> ().played.Clear ();

		armeria.comprarArma ();
		Host.Frame ();

		Assert.True (popUpStore.activeSelf);
		Assert.False (manejadorSTOREiap.mostrarPopUpStore);
		Assert.Contains (sonidos.sonidoBloqueado, sonidos.GetComponent<AudioSource> ().played);
		Assert.Equal (0, PlayerPrefs.GetInt ("g36_comprada"));
		Assert.Equal (499, PlayerPrefs.GetInt ("dinero"));
	}

	List<AudioClip> Sonado ()
	{
		return sonidos.GetComponent<AudioSource> ().played;
	}

	void IrA (MENUarmeriaTOON armeria, string arma)
	{
		while (MENUarmeriaTOON.nombreDeArma != arma) armeria.aumentoNumArma ();
	}

	[Fact]
	public void Armeria_recorre_con_vuelta_y_muestra_nombre_nivel_y_precios ()
	{
		MENUarmeriaTOON armeria = Armeria ();
		armeria.costoAksu = 300;
		armeria.costoMejorasAksu = 150;
		Assert.Equal ("aksu", MENUarmeriaTOON.nombreDeArma);
		armeria.bajarNumArma ();
		Assert.Equal ("medkit", MENUarmeriaTOON.nombreDeArma);
		Assert.True (armeria.botiquin.activeSelf);
		Assert.False (armeria.arma1.activeSelf);
		armeria.aumentoNumArma ();
		PlayerPrefs.SetInt ("aksu_nivel", 2);
		Host.Frame ();
		Assert.Equal ("aksu", armeria.textoNombreArma.text);
		Assert.Equal ("2", armeria.textoNivelArma.text);
		Assert.Equal ("300", armeria.textoCostoArma.text);
		// The diamond price shows 50 even though the test never sets it.
		Assert.Equal ("50", armeria.textoDiamantesArma.text);
		Assert.Equal ("150", armeria.textoCostoMejoraArma.text);
	}

	[Fact]
	public void Comprar_y_mejorar_cobran_y_los_consumibles_suman ()
	{
		MENUarmeriaTOON armeria = Armeria ();
		armeria.costoMejorasG36 = 200;
		armeria.costoGrenade = 50;
		IrA (armeria, "g36");
		PlayerPrefs.SetInt ("dinero", 1000);
		PlayerPrefs.SetInt ("diamantes", 1300);
		// Trace: buying g36 takes money from 1000 to 500 and diamonds from 1300 to 100, and marks
		// it bought with 10. An upgrade costing 200 then raises the level from 1 to 2, leaves 300
		// money and plays an animation that is hidden again by 2.6 s.
		armeria.comprarArma ();
		Host.Frame ();
		Assert.Equal (10, PlayerPrefs.GetInt ("g36_comprada"));
		Assert.Equal (500, PlayerPrefs.GetInt ("dinero"));
		Assert.Equal (100, PlayerPrefs.GetInt ("diamantes"));
		Assert.Contains (sonidos.sonidoCompra, Sonado ());
		Assert.True (armeria.botonUse.activeSelf && armeria.botonMejorar.activeSelf && armeria.tildeComprado.activeSelf);

		PlayerPrefs.SetInt ("g36_nivel", 1);
		armeria.mejorarArma ();
		Assert.Equal (2, PlayerPrefs.GetInt ("g36_nivel"));
		Assert.Equal (300, PlayerPrefs.GetInt ("dinero"));
		Assert.True (armeria.animaMejoraArma.activeSelf);
		Host.Run (2.6f);
		Assert.False (armeria.animaMejoraArma.activeSelf);

		IrA (armeria, "grenade");
		// Consumables can be bought repeatedly: two grenades add 2 to the count and cost 2
		// diamonds each (100 to 96), and they get no use button. The knife gets a use button but
		// no upgrade button.
		armeria.comprarArma ();
		armeria.comprarArma ();
		Host.Frame ();
		Assert.Equal (2, PlayerPrefs.GetInt ("cantidad_granadas"));
		Assert.Equal (96, PlayerPrefs.GetInt ("diamantes"));
		Assert.False (armeria.botonUse.activeSelf);

		IrA (armeria, "knife");
		armeria.comprarArma ();
		Host.Frame ();
		Assert.True (armeria.botonUse.activeSelf);
		Assert.False (armeria.botonMejorar.activeSelf);
	}

	[Fact]
	public void Mejorar_sin_dinero_no_cambia_nada_y_en_nivel_5_se_ocultan_los_botones ()
	{
		MENUarmeriaTOON armeria = Armeria ();
		armeria.costoMejorasAksu = 200;
		PlayerPrefs.SetInt ("dinero", 199);
		PlayerPrefs.SetInt ("aksu_comprada", 10);
		PlayerPrefs.SetInt ("aksu_nivel", 4);
		// 199 money is one short of the 200 upgrade cost, so the level, the animation and the
		// buttons all stay unchanged. Level 5 then hides all three controls.
		armeria.mejorarArma ();
		Host.Frame ();
		Assert.Equal (4, PlayerPrefs.GetInt ("aksu_nivel"));
		Assert.False (armeria.animaMejoraArma.activeSelf);
		Assert.True (armeria.botonMejorar.activeSelf);
		PlayerPrefs.SetInt ("aksu_nivel", 5);
		Host.Frame ();
		Assert.False (armeria.botonMejorar.activeSelf || armeria.botonUse.activeSelf || armeria.tildeComprado.activeSelf);
	}

	[Fact]
	public void Asignar_ranuras_con_nombre_e_imagen_salvo_si_esta_en_la_otra ()
	{
		MENUarmeriaTOON armeria = Armeria ();
		IrA (armeria, "g36");
		// Assigning a slot saves the weapon name, shows its name and sprite, and closes the slots
		// canvas within 1.6 s.
		armeria.asignoArmaRanura1 ();
		Host.Frame ();
		Assert.Equal ("g36", PlayerPrefs.GetString ("armaRanura1"));
		Assert.Equal ("g36", armeria.textoNombreRanura1.text);
		Assert.Equal ("g36", armeria.texturaRanura1.GetComponent<Image> ().sprite.name);
		Host.Run (1.6f);
		Assert.False (armeria.canvasRanuras.activeSelf);

		// g36 is already in slot 1, so slot 2 refuses it and stays empty with no sprite.
		armeria.asignoArmaRanura2 ();
		Host.Frame ();
		Assert.Equal ("", PlayerPrefs.GetString ("armaRanura2"));
		Assert.Null (armeria.texturaRanura2.GetComponent<Image> ().sprite);

		IrA (armeria, "svd");
		armeria.asignoArmaRanura2 ();
		Host.Frame ();
		Assert.Equal ("svd", armeria.textoNombreRanura2.text);
		Assert.Equal ("svd", armeria.texturaRanura2.GetComponent<Image> ().sprite.name);
	}

	[Fact]
	public void Un_skin_elegido_se_compra_una_vez_con_1200_diamantes ()
	{
		MENUarmeriaTOON armeria = Armeria ();
		Renderer arma = Objeto ("arma").AddComponent<Renderer> ();
		skin_armas skin = arma.gameObject.AddComponent<skin_armas> ();
		skin.SKINeeuu = new Material ("eeuu");
		// actualizoSKIN applies the material and saves the choice even before the skin is bought.
		skin.actualizoSKIN ("EEUU");
		Assert.Same (skin.SKINeeuu, arma.material);
		Assert.Equal ("EEUU", PlayerPrefs.GetString ("skinArma"));

		// The skin costs 1200 diamonds: at 1199 the purchase is blocked. From 2500, buying twice
		// charges only once, leaving 1300.
		PlayerPrefs.SetInt ("diamantes", 1199);
		armeria.comprarSKIN ();
		Host.Frame ();
		Assert.Equal (0, PlayerPrefs.GetInt ("SKIN_eeuu"));
		Assert.Contains (sonidos.sonidoBloqueado, Sonado ());

		PlayerPrefs.SetInt ("diamantes", 2500);
		armeria.comprarSKIN ();
		armeria.comprarSKIN ();
		Assert.Equal (1, PlayerPrefs.GetInt ("SKIN_eeuu"));
		Assert.Equal (1300, PlayerPrefs.GetInt ("diamantes"));
	}

	[Fact]
	public void Al_empezar_solo_se_aplica_un_skin_comprado ()
	{
		// A saved skin choice that has not been bought leaves the renderer's material unset.
		PlayerPrefs.SetString ("skinArma", "BRASIL");
		Renderer sinComprar = Objeto ("sinComprar").AddComponent<Renderer> ();
		sinComprar.gameObject.AddComponent<skin_armas> ().SKINbbrasil = new Material ("brasil");
		Host.Frame ();
		Assert.Null (sinComprar.material);

		PlayerPrefs.SetInt ("SKIN_brasil", 1);
		Renderer comprado = Objeto ("comprado").AddComponent<Renderer> ();
		skin_armas skin = comprado.gameObject.AddComponent<skin_armas> ();
		skin.SKINbbrasil = new Material ("brasil");
		Host.Frame ();
		Assert.Same (skin.SKINbbrasil, comprado.material);
	}

	[Fact]
	public void Panel_de_info_muestra_el_nivel_guardado_y_el_siguiente ()
	{
		MENUarmeriaTOON.nombreDeArma = "g36";
		// A saved level of 0 is raised to 1. The bars show the current level's stat and the next
		// level's stat divided by 100; at level 5 both show level 5.
		PlayerPrefs.SetInt ("g36_nivel", 0);
		panelInfoArmeria panel = Script<panelInfoArmeria> ();
		Host.FillBlanks ();
		Host.Frame ();
		Assert.Equal (1, PlayerPrefs.GetInt ("g36_nivel"));
		Assert.Equal (MANAGER_DATOS.g36Potencia1 / 100f, panel.barraPotencia.transform.localScale.x);
		Assert.Equal (MANAGER_DATOS.g36Alcance2 / 100f, panel.barraAlcancrox.transform.localScale.x);

		PlayerPrefs.SetInt ("g36_nivel", 5);
		Host.Frame ();
		Assert.Equal (MANAGER_DATOS.g36TiempoRecarga5 / 100f, panel.barraTiempoRecarga.transform.localScale.x);
		Assert.Equal (MANAGER_DATOS.g36TiempoRecarga5 / 100f, panel.barratiempoRecargaProx.transform.localScale.x);

		// The knife shows 0.1 power with an empty next bar, and the grenade shows 0.8. These
		// values are not taken from MANAGER_DATOS.
		MENUarmeriaTOON.nombreDeArma = "knife";
		Host.Frame ();
		Assert.Equal (0.1f, panel.barraPotencia.transform.localScale.x);
		Assert.Equal (0f, panel.barraPotenciaProx.transform.localScale.x);
		MENUarmeriaTOON.nombreDeArma = "grenade";
		Host.Frame ();
		Assert.Equal (0.8f, panel.barraPotencia.transform.localScale.x);
	}

	[Fact]
	public void Panel_de_ranuras_muestra_las_armas_guardadas ()
	{
		// The sprite is found by name, not by position: "fal" is second in the array.
		Script<indestructible> ().imagenesArmas = new[] { new Sprite ("aksu"), new Sprite ("fal") };
		PlayerPrefs.SetString ("armaRanura1", "fal");
		PlayerPrefs.SetString ("armaRanura2", "aksu");
		panelRanuras panel = Script<panelRanuras> ();
		panel.ranura1 = Objeto ("r1");
		panel.ranura1.AddComponent<Image> ();
		panel.ranura2 = Objeto ("r2");
		panel.ranura2.AddComponent<Image> ();
		Host.Frame ();
		Assert.Equal ("fal", panel.ranura1.GetComponent<Image> ().sprite.name);
		Assert.Equal ("aksu", panel.ranura2.GetComponent<Image> ().sprite.name);
	}

	[Fact]
	public void Selector_cicla_personajes_con_bloqueo_y_guarda_alias ()
	{
		selectorPersonajes selector = Script<selectorPersonajes> ();
		Host.FillBlanks ();
		Host.Frame ();
		// Two changes in a row reach character 2. Two more, each after a 1.05 s wait, bring it to
		// 1, so the selection wraps around.
		selector.cambiarPersonaje ();
		selector.cambiarPersonaje ();
		Assert.Equal (2, selector.personajeNum);
		Assert.True (selector.infoPersonaje2.activeSelf);
		Assert.False (selector.infoPersonaje1.activeSelf);
		Host.Run (1.05f);
		selector.cambiarPersonaje ();
		Host.Run (1.05f);
		selector.cambiarPersonaje ();
		Assert.Equal (1, selector.personajeNum);
		selector.seleccionarPersonaje ();
		Assert.Equal (1, PlayerPrefs.GetInt ("personajeSeleccionado"));

		selector.cartelCompletar.SetActive (false);
		selector.textoAlias.text = "";
		// An empty alias shows cartelCompletar and creates no "alias" key.
		selector.guardarAlias ();
		Assert.True (selector.cartelCompletar.activeSelf);
		Assert.False (PlayerPrefs.HasKey ("alias"));

		selector.textoAlias.text = "Rambo";
		selector.guardarAlias ();
		Assert.Equal ("Rambo", PlayerPrefs.GetString ("alias"));
		// A valid alias is saved, and "menu1" is loaded between 0.4 s and 0.6 s later.
		Host.Run (0.4f);
		Assert.Null (Application.loadedLevelName);
		Host.Run (0.2f);
		Assert.Equal ("menu1", Application.loadedLevelName);
	}
}

// Menus: the armory, its panels, skins and character selection.
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Escena
{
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
		Host.Frame ();
		return armeria;
	}

	[Fact]
	public void Sin_dinero_la_compra_se_bloquea_y_abre_el_store ()
	{
		MENUarmeriaTOON armeria = Armeria ();
		for (int i = 1; i < 6; i++) armeria.aumentoNumArma ();
		Assert.Equal ("g36", MENUarmeriaTOON.nombreDeArma);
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
}

// Missions, timers, the bonus chest, game data and debug tools.
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test builds its components with the inherited helpers Script, Clip, Objeto and Cultura. It
/// drives time through Host and reads results back from PlayerPrefs, static fields and the scene
/// state.
/// </summary>
public class MisionesTests : Escena
{
	[Fact]
	public void Misiones_diarias_cobran_y_cargan_su_escena ()
	{
		// Sound effects are switched on first so that the later check can find the money clip
		// among the clips the AudioSource played.
		PlayerPrefs.SetString ("fxSound", "SI");
		misionesDiarias misiones = Script<misionesDiarias> ();
		misiones.sonidoDinero = Clip ("dinero");
		PlayerPrefs.SetInt ("dinero", 100);
		// Collecting 500 on top of 100 must leave 600, set misionesDiariasSeteado to "NO" and
		// reload the misionesDiarias scene.
		misiones.cobrarMaletin (500);
		Assert.Equal (600, PlayerPrefs.GetInt ("dinero"));
		Assert.Equal ("NO", PlayerPrefs.GetString ("misionesDiariasSeteado"));
		Assert.Equal ("misionesDiarias", Application.loadedLevelName);
		Assert.Contains (misiones.sonidoDinero, misiones.GetComponent<AudioSource> ().played);
		// A weapon won from a mission ends with its _comprada key at 10, the same value the debug
		// test uses to mark a bought weapon.
		misiones.cobrarArma ("fal");
		Assert.Equal (10, PlayerPrefs.GetInt ("fal_comprada"));
		// Day 3 must load the scene named "LEVEL_day3".
		misiones.jugarMisionDiaria (3);
		Assert.Equal ("LEVEL_day3", Application.loadedLevelName);
	}

	/// <summary>
	/// nombreRef is the prefix of the keys the tests later write directly, such as
	/// diarioProxHabilitacion, and a win reopens the next day after 24 hours.
	/// </summary>
	sistemaDiario Diario ()
	{
		sistemaDiario diario = Script<sistemaDiario> ();
		diario.nombreRef = "diario";
		diario.habilitoEnHoras = 24;
		Host.FillBlanks ();
		return diario;
	}

	[Fact]
	public void Secuencia_diaria_abre_el_dia_1_avanza_y_espera_la_cuenta ()
	{
		sistemaDiario diario = Diario ();
		// On a fresh start the player is on day 1, so its blocker is off while day 2's stays on.
		Host.Frame ();
		Assert.Equal (1, PlayerPrefs.GetInt ("nivelDiarioDeJugador"));
		Assert.False (diario.bloqueadorDay1.activeSelf);
		Assert.True (diario.bloqueadorDay2.activeSelf);

		// A win moves to day 2 but keeps it blocked behind a countdown, which reads "23:59:59"
		// once the first second of the 24 hours has passed.
		diario.ganoNivel ();
		Host.Frame ();
		Assert.Equal (2, diario.nivelDiario);
		Assert.Equal ("23:59:59", diario.regresivaTiempo2.text);
		Assert.True (diario.textoRegre2.activeSelf);
		Assert.True (diario.bloqueadorDay2.activeSelf);

		// After pasoElTiempo, a 0.05 s run is enough to open day 2 and lock day 1 again.
		diario.pasoElTiempo ();
		Host.Run (0.05f);
		Assert.False (diario.bloqueadorDay2.activeSelf);
		Assert.True (diario.bloqueadorDay1.activeSelf);
		Assert.False (diario.textoRegre2.activeSelf);

		// Escape only leaves after a delay: at 0.25 s no level is loaded yet, and by 0.35 s
		// MuestraEscenario is.
		Host.PressKey (KeyCode.Escape);
		Host.Run (0.25f);
		Assert.Null (Application.loadedLevelName);
		Host.Run (0.1f);
		Assert.Equal ("MuestraEscenario", Application.loadedLevelName);
	}

	[Fact]
	public void El_dia_1_y_un_dia_vencido_abren_en_el_primer_cuadro ()
	{
		sistemaDiario diario = Diario ();
		// Across 200 rounds, a reset followed by one frame must always reopen day 1, even after
		// its blocker was forced on.
		for (int i = 0; i < 200; i++) {
			diario.resetearValores ();
			diario.bloqueadorDay1.SetActive (true);
			Host.Frame ();
			Assert.False (diario.bloqueadorDay1.activeSelf);
		}
		// Day 3 with a deadline one minute in the past counts as expired, so day 3 opens.
		PlayerPrefs.SetInt ("nivelDiarioDeJugador", 3);
		PlayerPrefs.SetString ("diarioProxHabilitacion", Convert.ToString (DateTime.Now.AddMinutes (-1)));
		Host.Frame ();
		Assert.False (diario.bloqueadorDay3.activeSelf);
		// A deadline saved before the device's language changed still holds the next day.
		Cultura ("fa-IR");
		diario.ganoNivel ();
		Host.Frame ();
		Cultura ("en-US");
		Host.Frame ();
		// A deadline written under fa-IR must still read as being in the future once the culture
		// is en-US, so day 4 stays blocked.
		Assert.True (diario.bloqueadorDay4.activeSelf);
		// The menu button loads MuestraEscenario within 0.35 s.
		diario.botonVolverMenu ();
		Host.Run (0.35f);
		Assert.Equal ("MuestraEscenario", Application.loadedLevelName);
	}

	/// <summary>
	/// Two conditions must hold: trofeos must reach condNumeric 10 and armaComprada must be set.
	/// The mission also reopens after 2 hours, and unlocking with diamonds costs 30.
	/// </summary>
	sistemaBloqueableTiempo Bloqueable ()
	{
		sistemaBloqueableTiempo mision = Script<sistemaBloqueableTiempo> ();
		mision.nombreRef = "especial";
		mision.habilitoEnHoras = 2;
		mision.cantidadDeCondiciones = 2;
		mision.condNumeric = 10;
		mision.nombreCondicionNumerica = "trofeos";
		mision.nombreCondicion1 = "armaComprada";
		mision.costoEnDiamantes = 30;
		Host.FillBlanks ();
		return mision;
	}

	[Fact]
	public void Mision_con_condiciones_cuenta_y_se_desbloquea ()
	{
		sistemaBloqueableTiempo mision = Bloqueable ();
		// With 9 trophies, one short of 10, neither the tick nor the countdown shows.
		PlayerPrefs.SetInt ("trofeos", 9);
		Host.Frame ();
		Assert.False (mision.cuentaRegre.activeSelf);
		Assert.False (mision.tildeCondicion1.activeSelf);

		// Exactly 10 is enough for the numeric tick, but the countdown waits for the second
		// condition.
		PlayerPrefs.SetInt ("trofeos", 10);
		Host.Frame ();
		Assert.True (mision.tildeCondicion1.activeSelf);
		Assert.False (mision.cuentaRegre.activeSelf);

		// Both conditions holding starts the 2-hour countdown, whose first reading is "1:59:59",
		// and the mission stays blocked. The culture switch checks that the saved deadline
		// survives a change of format.
		PlayerPrefs.SetString ("armaComprada", "SI");
		Cultura ("fa-IR");
		Host.Frame ();
		Cultura ("en-US");
		Host.Frame ();
		Assert.True (mision.tildeCondicion2.activeSelf);
		Assert.True (mision.cuentaRegre.activeSelf);
		Assert.Equal ("1:59:59", mision.textoRegresiva.text);
		Assert.True (mision.bloqueadorObjeto.activeSelf);

		// The video button leaves the mission blocked in this test.
		mision.botonJugarXvideo ();
		Host.Run (0.05f);
		Assert.True (mision.bloqueadorObjeto.activeSelf);

		// 29 diamonds is one short of the cost of 30, so nothing is charged and the mission stays
		// blocked.
		PlayerPrefs.SetInt ("diamantes", 29);
		mision.botonJugarXdiamante ();
		Host.Run (0.05f);
		Assert.Equal (29, PlayerPrefs.GetInt ("diamantes"));
		Assert.True (mision.bloqueadorObjeto.activeSelf);

		// With 40 diamonds, paying 30 leaves 10 and removes the blocker.
		PlayerPrefs.SetInt ("diamantes", 40);
		mision.botonJugarXdiamante ();
		Host.Run (0.05f);
		Assert.Equal (10, PlayerPrefs.GetInt ("diamantes"));
		Assert.False (mision.bloqueadorObjeto.activeSelf);

		// Playing loads nombreRef followed by "1" and sets especialSeteado to an empty string.
		mision.jugarMision ();
		Assert.Equal ("especial1", Application.loadedLevelName);
		Assert.Equal ("", PlayerPrefs.GetString ("especialSeteado"));
	}

	[Fact]
	public void Simular_y_resetear_condiciones_usan_los_nombres_de_los_campos ()
	{
		sistemaBloqueableTiempo mision = Bloqueable ();
		// simuloCondiciones writes trofeos as 100 so the conditions pass, and reseteoValoresCond
		// empties armaComprada so they fail again.
		mision.simuloCondiciones ();
		Assert.Equal (100, PlayerPrefs.GetInt ("trofeos"));
		Assert.True (mision.revisoCondiciones ());
		mision.reseteoValoresCond ();
		Assert.Equal ("", PlayerPrefs.GetString ("armaComprada"));
		Assert.False (mision.revisoCondiciones ());
	}

	[Fact]
	public void Cofre_con_tiempo_se_habilita_al_vencer_y_se_reinicia ()
	{
		// On the first frame, a chest that opens every 3 hours shows "2:59:59" with its button
		// blocked and the glow off.
		manejador_TIEMPOScofresBonific cofre = Script<manejador_TIEMPOScofresBonific> ();
		cofre.nombreDeObjeto = "cofre";
		cofre.cadaHoras = 3;
		Host.FillBlanks ();
		Host.Frame ();
		Assert.Equal ("2:59:59", cofre.regresivaTiempo.text);
		Assert.True (cofre.bloqueadorBotonCofre.activeSelf);
		Assert.False (cofre.brilloFondo.activeSelf);

		// liberarUnCofre opens the chest at once: the blocker goes off, the glow comes on and the
		// countdown text hides.
		cofre.liberarUnCofre ();
		Host.Frame ();
		Assert.False (cofre.bloqueadorBotonCofre.activeSelf);
		Assert.True (cofre.brilloFondo.activeSelf);
		Assert.False (cofre.textoRegre.activeSelf);

		// setearProxCofre schedules the next chest and blocks the button again.
		cofre.setearProxCofre ();
		Host.Frame ();
		Assert.True (cofre.bloqueadorBotonCofre.activeSelf);
		Assert.True (cofre.textoRegre.activeSelf);

		// A deadline set under fa-IR still reads as future under en-US, so the chest stays closed
		// until the saved time is moved two seconds into the past.
		Cultura ("fa-IR");
		cofre.setearProxCofre ();
		Cultura ("en-US");
		Host.Frame ();
		Assert.False (cofre.cofreHabilitado);

		PlayerPrefs.SetString ("cofreProxHabilitacion", Convert.ToString (DateTime.Now.AddSeconds (-2)));
		Host.Frame ();
		Assert.True (cofre.cofreHabilitado);
	}

	[Fact]
	public void Cofre_de_bonificacion_da_tres_premios_guardados_y_se_cierra ()
	{
		// Sound is on so that the chest-appearing noise can be checked.
		PlayerPrefs.SetString ("fxSound", "SI");
		SISTEMA_COFREbonificacion cofre = Script<SISTEMA_COFREbonificacion> ();
		cofre.imagenRegalo = Objeto ("imagenRegalo");
		cofre.imagenRegalo.AddComponent<UnityEngine.UI.Image> ();
		Host.FillBlanks ();
		Host.Frame ();
		cofre.entregarCofre ();
		Host.Frame ();
		Assert.True (cofre.contenedorCofre.activeSelf && cofre.botonCobrar.activeSelf);
		Assert.Contains (cofre.ruidoCofreAparece, cofre.GetComponent<AudioSource> ().played);

		// Maps each prize label shown in textoRegalo to the PlayerPrefs key it must increase.
		Dictionary<string, string> prefs = new Dictionary<string, string> {
			{ "diamonds", "diamantes" }, { "money", "dinero" }, { "medical_kit", "cantidad_botiquin" },
			{ "grenade", "cantidad_granadas" }, { "molotov", "cantidad_molotov" } };
		Dictionary<string, int> esperado = new Dictionary<string, int> ();
		List<string> premios = new List<string> ();
		// For up to 600 frames the loop watches textoRegalo. Each new text, told apart from a
		// repeat by appending intDelFor, is split as "label X amount". The saved total for that
		// key must then equal the running sum, which starts at zero; for example, two "money X 50"
		// prizes expect dinero to reach 100.
		cofre.cobrarRecompensa ();
		Assert.False (cofre.botonCobrar.activeSelf);
		for (int i = 0; i < 600; i++) {
			Host.Frame ();
			string texto = cofre.textoRegalo.text;
			if (texto != "" && (premios.Count == 0 || premios [premios.Count - 1] != texto + cofre.intDelFor)) {
				premios.Add (texto + cofre.intDelFor);
				string[] partes = texto.Split (" X ");
				string pref = prefs [partes [0]];
				esperado [pref] = (esperado.ContainsKey (pref) ? esperado [pref] : 0) + int.Parse (partes [1]);
				Assert.Equal (esperado [pref], PlayerPrefs.GetInt (pref));
			}
		}
		// Exactly three prizes are given, then the container closes after the animator has
		// received abrirCofre and then cerrarCofre, in that order.
		Assert.Equal (3, premios.Count);
		Assert.False (cofre.contenedorCofre.activeSelf);
		Assert.Equal (new[] { "abrirCofre", "cerrarCofre" }, cofre.animCofre.triggers);
	}

	[Fact]
	public void Datos_del_juego_recompensa_diaria_ranuras_y_energia ()
	{
		// The flag is static and keeps its value between instances, so it is cleared before the
		// first launch.
		MANAGER_DATOS.pagar_Recompensa_diria = false;
		// A first launch with no saved date pays no reward but writes FechaUltimoAcceso.
		Script<MANAGER_DATOS> ();
		Host.Frame ();
		Assert.False (MANAGER_DATOS.pagar_Recompensa_diria);
		Assert.NotEqual ("", PlayerPrefs.GetString ("FechaUltimoAcceso"));

		// Dates an earlier build saved in the device's own format still read.
		Cultura ("es-ES");

		// The saved dates use the es-ES format. 23 hours since the last access is under a day and
		// pays nothing, while 25 hours pays and rewrites the date to within a minute of now.
		PlayerPrefs.SetString ("FechaUltimoAcceso", Convert.ToString (DateTime.Now.AddHours (-23)));
		Script<MANAGER_DATOS> ();
		Host.Frame ();
		Assert.False (MANAGER_DATOS.pagar_Recompensa_diria);

		PlayerPrefs.SetString ("FechaUltimoAcceso", Convert.ToString (DateTime.Now.AddHours (-25)));
		Script<MANAGER_DATOS> ();
		Host.Frame ();
		Assert.True (MANAGER_DATOS.pagar_Recompensa_diria);
		Assert.True ((DateTime.Now - Convert.ToDateTime (PlayerPrefs.GetString ("FechaUltimoAcceso"))).TotalMinutes < 1);

		// The device's language changes between two launches.
		MANAGER_DATOS.pagar_Recompensa_diria = false;
		// The date is emptied, then a launch under fa-IR and a second under en-US follow. The
		// second launch must read the first one's date and pay nothing.
		PlayerPrefs.SetString ("FechaUltimoAcceso", "");
		Cultura ("fa-IR");
		Script<MANAGER_DATOS> ();
		Host.Frame ();
		Cultura ("en-US");
		Script<MANAGER_DATOS> ();
		Host.Frame ();
		Assert.False (MANAGER_DATOS.pagar_Recompensa_diria);

		// Slot 2 updates both the static field and its PlayerPrefs key, and putting uzi in slot 3
		// must leave slot 1 without it.
		MANAGER_DATOS.actualizoArmasEnRanura (2, "fal");
		MANAGER_DATOS.actualizoArmasEnRanura (3, "uzi");
		Assert.Equal ("fal", MANAGER_DATOS.armaRanura2);
		Assert.Equal ("fal", PlayerPrefs.GetString ("armaRanura2"));
		Assert.NotEqual ("uzi", MANAGER_DATOS.armaRanura1);

		// Level 41 must give 0 enemy energy and level 7 must give 10.
		MANAGER_DATOS.energiaEnemigos = 0;
		PlayerPrefs.SetInt ("nivel", 41);
		Assert.Equal (0, MANAGER_DATOS.actualizarEnergiaEnemigos ());
		PlayerPrefs.SetInt ("nivel", 7);
		Assert.Equal (10, MANAGER_DATOS.actualizarEnergiaEnemigos ());
	}

	[Fact]
	public void Herramientas_de_debug ()
	{
		debugTOON debug = Script<debugTOON> ();
		// Additions of 100 and 50 add up to 150, and ceroDiamantes sets the total back to 0.
		debug.sumarDiamantes (100);
		debug.sumarDiamantes (50);
		Assert.Equal (150, PlayerPrefs.GetInt ("diamantes"));
		debug.ceroDiamantes ();
		Assert.Equal (0, PlayerPrefs.GetInt ("diamantes"));
		// Each weapon is marked bought (10) at level 3. The two resets must bring every weapon
		// back to 0 and 1 and empty slot 1.
		string[] armas = { "svd", "rpg", "g36", "pkm" };
		foreach (string arma in armas) {
			PlayerPrefs.SetInt (arma + "_comprada", 10);
			PlayerPrefs.SetInt (arma + "_nivel", 3);
		}
		PlayerPrefs.SetString ("armaRanura1", "svd");
		debug.ningunaArmaComprada ();
		debug.nivelesArma0 ();
		foreach (string arma in armas) {
			Assert.Equal (0, PlayerPrefs.GetInt (arma + "_comprada"));
			Assert.Equal (1, PlayerPrefs.GetInt (arma + "_nivel"));
		}
		Assert.Equal ("", PlayerPrefs.GetString ("armaRanura1"));
	}
}

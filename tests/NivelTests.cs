// Level play: the player's run, his health, weapons and throwables.
using System;
using UnityEngine;
using Xunit;

public class NivelTests : Escena
{
	/// <summary>
	/// Presses fire and advances one frame at a time in steps of 1/60 s until the condition holds
	/// or maximo seconds of game time pass (20 by default), then fails if it never held.
	/// </summary>
	static void Correr (manejador_jugador_toon jugador, Func<bool> hasta, float maximo = 20)
	{
		for (float t = 0; t < maximo && !hasta (); t += 1f / 60f) {
			jugador.botonFirePresionado ();
			Host.Frame ();
		}
		Assert.True (hasta ());
	}

	[Fact]
	public void El_jugador_corre_dispara_en_el_punto_1_y_gana_el_nivel ()
	{
		// The built level puts the player at z -2 and the first shot point at z 10.
		manejador_jugador_toon jugador = Ejemplo.ConstruirNivel ();
		vidasYpuntos puntos = GameObject.Find ("puntos").GetComponent<vidasYpuntos> ();
		Host.Frame ();
		Assert.Equal (-2, jugador.transform.position.z, 2);
		Assert.Equal (10, jugador.shotPoint1.transform.position.z);

		// At shot point 1 the player stays still for half a second while firing. This uses bullets
		// from the magazine of 30 and leaves player bullets and explosions in the scene.
		Correr (jugador, () => jugador.estado_general == jugador.PUNTODEDISPARO);
		Assert.Equal (1, manejador_jugador_toon.shotpointActualJugad);
		float parado = jugador.transform.position.z;
		Host.Run (0.5f);
		Assert.Equal (parado, jugador.transform.position.z, 3);
		Assert.True (jugador.balasQueQuedan < 30);
		Assert.True (Cuantos ("balaJugador") > 0);
		Assert.True (Cuantos ("explosion") > 0);

		// Running on wins the level after one prey is caught, more than 10 units past the stop,
		// and the win canvas appears one frame later.
		Correr (jugador, () => vidasYpuntos.ganoNivel);
		Assert.Equal (1, vidasYpuntos.cantPresasAtrapadas);
		Assert.True (jugador.transform.position.z > parado + 10);
		Host.Frame ();
		Assert.True (puntos.canvasGanoNivel.activeSelf);
	}

	[Fact]
	public void Con_escena_final_el_nivel_se_gana_dos_segundos_despues ()
	{
		manejador_jugador_toon jugador = Ejemplo.ConstruirNivel ();
		// With the final scene on, reaching the end spawns one enemy bullet and the win arrives 2
		// s later. There is no win at 1.9 s, there is one at 2.1 s, and canvasGeneral is hidden in
		// between.
		jugador.disparoEscenaAlFinal = true;
		Correr (jugador, () => manejador_jugador_toon.llegueFinNivel);
		Assert.False (vidasYpuntos.ganoNivel);
		Assert.Equal (1, Cuantos ("balaEnemigo"));
		Host.Run (1.9f);
		Assert.False (vidasYpuntos.ganoNivel);
		Assert.False (jugador.canvasGeneral.activeSelf);
		Host.Run (0.2f);
		Assert.True (vidasYpuntos.ganoNivel);
	}

	/// <summary>An object of that tag touching the player for one frame.</summary>
	static void Golpe (manejador_jugador_toon jugador, string tag)
	{
		// The object sits on the player for one frame, then one more frame runs after it is
		// destroyed and before the next hit.
		GameObject golpe = Objeto (tag, 0, tag, 0.5f);
		golpe.transform.position = jugador.transform.position;
		Host.Frame ();
		UnityEngine.Object.Destroy (golpe);
		Host.Frame ();
	}

	[Fact]
	public void Los_golpes_restan_vida_sangran_y_a_cero_se_pierde_el_nivel ()
	{
		manejador_jugador_toon jugador = Ejemplo.ConstruirNivel ();
		vidasYpuntos puntos = GameObject.Find ("puntos").GetComponent<vidasYpuntos> ();
		// Both canvases start hidden so that the test can see them turn on.
		puntos.canvasPerdioNivel.SetActive (false);
		jugador.canvasMuerto.SetActive (false);
		Host.Frame ();
		// An enemy bullet takes 10 of 100, giving a life of 90, a bar x scale of 0.9 and one blood
		// object. A missile explosion then takes 70, down to 20, and two more bullets reach 0.
		Golpe (jugador, "balaEnemigo");
		Assert.Equal (90, jugador.vidaJugador);
		Assert.Equal (0.9f, jugador.barraVida.transform.localScale.x);
		Assert.True (jugador.canvasSangre.activeSelf);
		Assert.Equal (1, Cuantos ("sangre"));
		Golpe (jugador, "EXPLOmisil");
		Assert.Equal (20, jugador.vidaJugador);
		Assert.Equal (2, Cuantos ("sangre"));
		Golpe (jugador, "balaEnemigo");
		Golpe (jugador, "balaEnemigo");
		Assert.Equal (0, jugador.vidaJugador);
		// At zero the death canvas shows at once, but the lost-level flag is only set after about
		// 2 s.
		Assert.True (jugador.canvasMuerto.activeSelf);
		Assert.False (vidasYpuntos.perdioNivel);
		Host.Run (2.05f);
		Assert.True (vidasYpuntos.perdioNivel);
		Assert.True (puntos.canvasPerdioNivel.activeSelf);

		// After the loss, an enemy forced into a running attack must not move along z.
		manejador_soldEnemigo enemigo = GameObject.Find ("soldado").GetComponent<manejador_soldEnemigo> ();
		enemigo.estoyActivo = true;
		enemigo.estado_general = enemigo.ATACA;
		enemigo.sub_estado = enemigo.CORRE;
		Vector3 antes = enemigo.transform.position;
		Host.Run (0.5f);
		Assert.Equal (antes.z, enemigo.transform.position.z);
	}

	[Fact]
	public void Cambiar_arma_carga_sus_datos_recarga_y_mira_de_francotirador ()
	{
		// Slot 2 holds svd, and its button is switched off so the test can see the level switch it
		// back on. Slot 1 is expected to be g36, with 30 rounds, 0.7 s between shots and a bullet
		// strength of 35.
		PlayerPrefs.SetString ("armaRanura2", "svd");
		manejador_jugador_toon jugador = Ejemplo.ConstruirNivel ();
		jugador.svdBotonR2.SetActive (false);
		Host.Frame ();
		Assert.True (jugador.g36BotonR1.activeSelf);
		Assert.False (jugador.akasuBotonR1.activeSelf);
		Assert.True (jugador.svdBotonR2.activeSelf);
		Assert.Equal (30, jugador.cantBalasCargador);
		Assert.Equal (0.7f, jugador.SetTiempoEntredisparos);
		Assert.Equal (35, manejador_jugador_toon.fuerzaBalaJugador);
		Host.Run (0.3f);
		Assert.True (jugador.g36.activeSelf);
		Assert.False (jugador.aksu.activeSelf);

		// A sniper rifle taken while running already has the scope's zoom.
		PlayerPrefs.SetInt ("svd_nivel", 1);
		// The zoom range is 10 to 60 with the scrollbar at 0.5, so the field of view is 10 + 0.5 ×
		// (60 − 10) = 35, even while running.
		jugador.valorMenorZoom = 10;
		jugador.valorMayorZoom = 60;
		jugador.scrollBarZoom.value = 0.5f;
		jugador.cambiarElArma ("svd");
		Host.Run (0.3f);
		Assert.NotEqual (jugador.PUNTODEDISPARO, jugador.estado_general);
		Assert.Equal (35f, jugador.camara.GetComponent<Camera> ().fieldOfView);
		jugador.cambiarElArma ("g36");
		Host.Run (0.3f);

		// An empty magazine refills to 30 at once, but the fire button stays hidden for a reload
		// that ends between 3.4 s and 3.6 s.
		jugador.balasQueQuedan = 0;
		Host.Frame ();
		Assert.Equal (30, jugador.balasQueQuedan);
		Assert.False (jugador.botonDispararCanvas.activeSelf);
		Host.Run (3.4f);
		Assert.False (jugador.botonDispararCanvas.activeSelf);
		Host.Run (0.2f);
		Assert.True (jugador.botonDispararCanvas.activeSelf);

		// Once the player is at the shot point, taking the svd turns on sniper mode and its scope
		// canvas and hides both weapon models.
		for (int i = 0; i < 600 && jugador.estado_general != jugador.PUNTODEDISPARO; i++) Host.Frame ();
		jugador.cambiarElArma ("svd");
		Host.Run (0.3f);
		Assert.True (jugador.soyRifleFrancotirador);
		Assert.Equal (35f, jugador.camara.GetComponent<Camera> ().fieldOfView);
		Assert.True (jugador.canvasFrancotirador.activeSelf);
		Assert.False (jugador.svd.activeSelf);
		Assert.False (jugador.g36.activeSelf);
	}

	[Fact]
	public void Granada_molotov_y_botiquin_descuentan_y_se_bloquean_tres_segundos ()
	{
		PlayerPrefs.SetInt ("cantidad_granadas", 1);
		PlayerPrefs.SetInt ("cantidad_molotov", 1);
		PlayerPrefs.SetInt ("cantidad_botiquin", 2);
		manejador_jugador_toon jugador = Ejemplo.ConstruirNivel ();
		arrojadorGranada arrojador = Script<arrojadorGranada> ();
		arrojador.granada = Host.Prefab ("g");
		arrojador.molotov = Host.Prefab ("m");
		for (int i = 0; i < 600 && jugador.estado_general != jugador.PUNTODEDISPARO; i++) Host.Frame ();

		// In the same frame only the grenade is spent, while the molotov and the kit are refused.
		// The grenade itself appears between 0.6 s and 0.8 s.
		jugador.tirarGranadaYa ();
		jugador.tirarMolotovYa ();
		jugador.tocoBotiquin ();
		Assert.Equal (0, PlayerPrefs.GetInt ("cantidad_granadas"));
		Assert.Equal (1, PlayerPrefs.GetInt ("cantidad_molotov"));
		Assert.Equal (2, PlayerPrefs.GetInt ("cantidad_botiquin"));
		Host.Run (0.6f);
		Assert.Equal (0, Cuantos ("granada"));
		Host.Run (0.2f);
		Assert.Equal (1, Cuantos ("granada"));
		Assert.Contains ("tiroGranada", jugador.anim.triggers);

		Host.Run (2.3f);
		// After 3.1 s in all, the molotov is accepted, while no grenades are left, so none is
		// added.
		jugador.tirarGranadaYa ();
		jugador.tirarMolotovYa ();
		Assert.Equal (0, PlayerPrefs.GetInt ("cantidad_molotov"));
		Host.Run (0.8f);
		Assert.Equal (1, Cuantos ("molotov"));
		Assert.Equal (1, Cuantos ("granada"));

		Host.Run (3.1f);
		// A kit raises 40 to 70 and 60 to 100. With no kits left, 60 stays 60.
		jugador.vidaJugador = 40;
		jugador.tocoBotiquin ();
		Assert.Equal (70, jugador.vidaJugador);
		Assert.True (jugador.canvasBotiquinAplicado.activeSelf);
		Host.Run (3.1f);
		Assert.False (jugador.canvasBotiquinAplicado.activeSelf);
		jugador.vidaJugador = 60;
		jugador.tocoBotiquin ();
		Assert.Equal (100, jugador.vidaJugador);
		Host.Run (3.1f);
		jugador.vidaJugador = 60;
		jugador.tocoBotiquin ();
		Assert.Equal (60, jugador.vidaJugador);
		Assert.Equal (0, PlayerPrefs.GetInt ("cantidad_botiquin"));
	}

	[Fact]
	public void La_granada_explota_al_tocar_algo_sin_tag_y_desaparece ()
	{
		// The static explosion flag is cleared so that only this grenade can set it.
		manejadorSonidosCamara.huboExplosion = false;
		Objeto ("jugador", 0, "jugador", 1);
		GameObject prefab = Host.Prefab ("granada");
		prefab.AddComponent<Collider> ().isTrigger = true;
		granada g = prefab.AddComponent<granada> ();
		g.tiempo = 1.5f;
		g.explosion = Host.Prefab ("fuego");
		GameObject lanzada = UnityEngine.Object.Instantiate (prefab, new Vector3 (0, 0, 0), Quaternion.identity);
		// After 1 s of its 1.5 s timer, touching only the tagged player, the grenade has not
		// exploded.
		Host.Run (1f);
		Assert.False (manejadorSonidosCamara.huboExplosion);

		// Once the untagged object appears, the explosion comes about 1.5 s later: none at 1.45 s,
		// one at 1.55 s. The thrown grenade is then gone.
		Objeto ("suelo", 0, "Untagged", 1);
		Host.Run (1.45f);
		Assert.Equal (0, Cuantos ("explosion_granada"));
		Host.Run (0.1f);
		Assert.Equal (1, Cuantos ("explosion_granada"));
		Assert.True (manejadorSonidosCamara.huboExplosion);
		Assert.True (lanzada == null);
	}
}

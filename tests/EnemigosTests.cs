// Enemy soldiers (both scripts, each on its own), the turret and the bazooka projectile.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests the enemies by building each one from bare components in a fresh scene and setting its
/// public fields. Each test then advances simulated time with Host.Run and Host.Frame and checks
/// fields, object counts and PlayerPrefs. Soldado and Torreta reset the shared statics (the
/// player's shotpoint, the prey count and the lost-level flag) before building, so every scenario
/// starts from the same state. Host.Reset clears the scene when a test runs a second scenario. Bala
/// stands for one player hit. Both soldier scripts run through the same theory cases, so their
/// observable behaviour has to match.
/// </summary>
public class EnemigosTests : Escena
{
	/// <summary>A soldier of shot point 2 with its effect children, in front of the player.</summary>
	static dynamic Soldado (Type tipo)
	{
		// These statics outlive each scene. Shotpoint 0 keeps a shotpoint-2 soldier idle until a
		// test moves the player on.
		manejador_jugador_toon.shotpointActualJugad = 0;
		vidasYpuntos.cantPresasAtrapadas = 0;
		vidasYpuntos.perdioNivel = false;
		Objeto ("ContenedorJUGADOR", -10, "jugador");
		// The death test uses GameObject.Find with this name to tell whether the body has been
		// removed.
		GameObject go = Objeto ("soldado", 0);
		go.AddComponent<CharacterController> ();
		go.AddComponent<AudioSource> ();
		go.AddComponent<RotationConstraint> ();
		// One hit is expected to produce three "sangre" objects, one from each of these three
		// children.
		Hijo<sangradorToon> (go);
		Hijo<sangradorToon2> (go);
		Hijo<sangradorToon3> (go);
		// The firing test expects one "rastro_bala" for every "chispa", so both generators must be
		// present.
		Hijo<chispaDisparo> (go);
		Hijo<generador_balas_erradas> (go);
		// Because the result is dynamic, the same field assignments work for whichever soldier
		// type the theory passes in.
		dynamic s = go.AddComponent (tipo);
		s.soyEnemigoDeShotpoint = 2;
		// With a one-second start delay, the first test sees the soldier still inactive at 0.9 s
		// after the player reaches shotpoint 2 and active by 1.1 s.
		s.tiempoHastaEmpezar = 1f;
		s.cantidadDeVida = 100;
		s.tiempoEntreDisparos = 0.5f;
		s.tiempoHastaAcertarDisp = 1.2f;
		s.gravity = 0f;
		Host.FillBlanks ();
		// These assignments run after FillBlanks and rely on it to have supplied both attack
		// points. The points sit at x = 10 and x = -10; the attacker scenario checks x > 8 on
		// arrival at the first one.
		s.punto1Ataque.transform.position = new Vector3 (10, 0, 0);
		s.punto2Ataque.transform.position = new Vector3 (-10, 0, 0);
		return s;
	}

	/// <summary>
	/// The bullet exists for exactly one frame and is then destroyed, so each call lands one hit.
	/// Its damage is whatever fuerzaBalaJugador holds at the time of the call.
	/// </summary>
	static void Bala (Vector3 donde)
	{
		GameObject bala = Objeto ("balaJugador", 0, "balaJugador", 0.2f);
		bala.transform.position = donde;
		Host.Frame ();
		UnityEngine.Object.Destroy (bala);
	}

	[Theory]
	[InlineData (typeof(manejador_soldEnemigo))]
	[InlineData (typeof(manejador_soldEnemigo2))]
	public void Soldado_espera_su_punto_dispara_recibe_y_su_muerte_cuenta (Type tipo)
	{
		dynamic s = Soldado (tipo);
		s.disparoDesdeInicio = true;
		s.entregoPremioEspecial = true;
		// The animator starts disabled so the test can later see that activation turns it on.
		s.anim.enabled = false;
		// At shotpoint 1 the soldier must stay inactive and fire nothing, however long it waits.
		manejador_jugador_toon.shotpointActualJugad = 1;
		Host.Run (2f);
		Assert.False (s.estoyActivo);
		Assert.Equal (0, Cuantos ("chispa"));

		manejador_jugador_toon.shotpointActualJugad = 2;
		Host.Run (0.9f);
		Assert.False (s.estoyActivo);
		Host.Run (0.2f);
		Assert.True (s.estoyActivo && s.anim.enabled);
		// Activation happens at about 1.0 s, and this run ends 1.2 s later. Sparks have appeared
		// by then, each with its own trail, but no enemy bullet has yet; one more second, past
		// tiempoHastaAcertarDisp, is needed for that.
		Host.Run (1.1f);
		Assert.True (Cuantos ("chispa") >= 1);
		Assert.Equal (Cuantos ("chispa"), Cuantos ("rastro_bala"));
		Assert.Equal (0, Cuantos ("balaEnemigo"));
		Host.Run (1f);
		Assert.True (Cuantos ("balaEnemigo") >= 1);

		// Worked hit: 100 life minus 40 damage leaves 60. The life bar's x scale follows as 60 /
		// 100 = 0.6.
		manejador_jugador_toon.fuerzaBalaJugador = 40;
		Bala (s.transform.position);
		Assert.Equal (60, s.cantidadDeVida);
		Assert.Equal (0.6f, s.barraVidaCanvas.transform.localScale.x, 3);
		Assert.True (s.canvasINFOenemigo.activeSelf);
		Assert.Equal (3, Cuantos ("sangre"));
		// Two more hits take life from 60 to -20. The death adds exactly one prey, even though
		// life went below zero.
		Bala (s.transform.position);
		Bala (s.transform.position);
		Host.Run (0.1f);
		Assert.Equal (1, vidasYpuntos.cantPresasAtrapadas);
		Assert.True (s.escudoPremioEspecial.activeSelf);
		Assert.Equal (1, PlayerPrefs.GetInt ("muerteEspecial"));
		// The body is still present about 7.9 s after death and gone by 8.2 s. The prey count does
		// not change when it is removed.
		Host.Run (7.8f);
		Assert.NotNull (GameObject.Find ("soldado"));
		Host.Run (0.3f);
		Assert.Null (GameObject.Find ("soldado"));
		Assert.Equal (1, vidasYpuntos.cantPresasAtrapadas);
	}

	[Theory]
	[InlineData (typeof(manejador_soldEnemigo))]
	[InlineData (typeof(manejador_soldEnemigo2))]
	public void Soldado_empieza_como_dicen_sus_ajustes_y_recorre_sus_puntos (Type tipo)
	{
		// With no attack or patrol flags set and the player at shotpoint 0, the first frame leaves
		// the soldier waiting and standing.
		dynamic parado = Soldado (tipo);
		Host.Frame ();
		Assert.Equal (parado.ESPERA, parado.estado_general);
		Assert.Equal (parado.ESTA_PARADO, parado.sub_estado);

		Host.Reset ();
		dynamic atacante = Soldado (tipo);
		// atacarDeEntrada, with the player already at shotpoint 2, makes the first frame start a
		// run toward punto1Ataque.
		atacante.atacarDeEntrada = true;
		atacante.esperaEnPtoAtaq1 = 2f;
		manejador_jugador_toon.shotpointActualJugad = 2;
		Host.Frame ();
		Assert.Equal (atacante.CORRE, atacante.sub_estado);
		Assert.Same (atacante.punto1Ataque, atacante.proximoPunto);
		// A "puntoDeAtaque"-tagged object is placed exactly where punto1Ataque is. The loop below
		// is capped at 600 frames, so a soldier that never arrives fails the assertion rather than
		// hanging the test.
		Objeto ("ataque", 0, "puntoDeAtaque", 1).transform.position = new Vector3 (10, 0, 0);
		for (int i = 0; i < 600 && atacante.sub_estado != atacante.DISPARA; i++) Host.Frame ();
		Assert.True (atacante.transform.position.x > 8);
		// esperaEnPtoAtaq1 is 2 s: the soldier is still shooting at 1.9 s and running toward
		// punto2Ataque by 2.1 s.
		Host.Run (1.9f);
		Assert.Equal (atacante.DISPARA, atacante.sub_estado);
		Host.Run (0.2f);
		Assert.Equal (atacante.CORRE, atacante.sub_estado);
		Assert.Same (atacante.punto2Ataque, atacante.proximoPunto);

		Host.Reset ();
		dynamic guardia = Soldado (tipo);
		guardia.esperaCaminando = true;
		guardia.esperaEnPunto1 = 1f;
		guardia.esperaEnPunto2 = 2f;
		guardia.esperaEnPunto3 = 3f;
		// The route goes (0,2) → (0,5) → (3,5) → (3,0), and each guard point is a separate tagged
		// object.
		guardia.proximoPunto = Guardia (0, 2);
		guardia.punto1Guardia = Guardia (0, 5);
		guardia.punto2Guardia = Guardia (3, 5);
		guardia.punto3Guardia = Guardia (3, 0);
		manejador_jugador_toon.shotpointActualJugad = 2;
		Host.Frame ();
		Assert.Equal (guardia.CAMINA, guardia.sub_estado);
		// By 3 s the soldier is standing at (0,2). By 4.5 s it is walking again, now toward
		// punto1Guardia.
		Host.Run (3f);
		Assert.Equal (guardia.ESTA_PARADO, guardia.sub_estado);
		Host.Run (1.5f);
		Assert.Equal (guardia.CAMINA, guardia.sub_estado);
		Assert.Same (guardia.punto1Guardia, guardia.proximoPunto);
		// Each stop on the circuit lasts its own point's wait.
		Assert.Equal (2f, Parada (guardia), 1);
		Assert.Same (guardia.punto2Guardia, guardia.proximoPunto);
		Assert.Equal (3f, Parada (guardia), 1);
		Assert.Same (guardia.punto3Guardia, guardia.proximoPunto);

		// A shot heard while waiting at a guard point is not undone when the wait ends.
		Host.Reset ();
		dynamic alerta = Soldado (tipo);
		alerta.esperaCaminando = true;
		alerta.ataqueAlEscucharDisp = true;
		alerta.ataqueDondeRecibeDisp = true;
		alerta.esperaEnPunto2 = 2f;
		alerta.proximoPunto = Guardia (0, 2);
		alerta.punto1Guardia = Guardia (0, 5);
		manejador_jugador_toon.shotpointActualJugad = 2;
		// Parada is called only to get through the first stop, and its result is ignored. The loop
		// then waits for the stop where the 2 s wait applies.
		Parada (alerta);
		for (int i = 0; i < 900 && alerta.sub_estado != alerta.ESTA_PARADO; i++) Host.Frame ();
		// The shot notice is raised for a single frame only, so the soldier has to react on that
		// frame.
		manejador_jugador_toon.avisoDispare = true;
		Host.Frame ();
		manejador_jugador_toon.avisoDispare = false;
		Assert.Equal (alerta.ATACA, alerta.estado_general);
		// 2.5 s is longer than the 2 s wait at this point. Even so, the soldier is still attacking
		// and shooting once the wait would have ended.
		Host.Run (2.5f);
		Assert.Equal (alerta.ATACA, alerta.estado_general);
		Assert.Equal (alerta.DISPARA, alerta.sub_estado);
	}

	static GameObject Guardia (float x, float z)
	{
		// The guard point is tagged "puntoDeGuardia" and then moved to (x, 0, z). Its position
		// comes only from the assignment on the next line.
		GameObject punto = Objeto ("guardia", z, "puntoDeGuardia", 0.5f);
		punto.transform.position = new Vector3 (x, 0, z);
		return punto;
	}

	/// <summary>Walks to the next guard point and returns how long the soldier stands there.</summary>
	static float Parada (dynamic s)
	{
		// Both loops are capped, at 900 frames and at 10 s. The stop is measured as 1/60 per frame
		// spent standing, so a soldier that never stops returns 0 and one that never leaves
		// returns about 10.
		for (int i = 0; i < 900 && s.sub_estado != s.ESTA_PARADO; i++) Host.Frame ();
		float parado = 0;
		for (; parado < 10 && s.sub_estado == s.ESTA_PARADO; parado += 1f / 60f) Host.Frame ();
		return parado;
	}

	[Fact]
	public void Soldado_bazooka_dispara_misiles_y_una_muerte_del_primer_segundo_no_cuenta ()
	{
		// First scenario: no start delay and a 100-damage hit against 100 life. The soldier dies
		// on its first frame but adds no prey.
		dynamic s = Soldado (typeof(manejador_soldEnemigo));
		s.disparoDesdeInicio = true;
		s.soyBAZOOKERO = true;
		s.tiempoHastaAcertarDisp = 0f;
		s.tiempoHastaEmpezar = 0f;
		manejador_jugador_toon.shotpointActualJugad = 2;
		manejador_jugador_toon.fuerzaBalaJugador = 100;
		Host.Frame ();
		Bala (s.transform.position);
		Host.Run (0.1f);
		Assert.True (s.murio);
		Assert.Equal (0, vidasYpuntos.cantPresasAtrapadas);

		Host.Reset ();
		// Second scenario: tiempoHastaEmpezar stays at 1 s. Within 2 s the bazooka soldier fires
		// "misilenemigo" objects and never ordinary enemy bullets.
		s = Soldado (typeof(manejador_soldEnemigo));
		s.disparoDesdeInicio = true;
		s.soyBAZOOKERO = true;
		s.tiempoHastaAcertarDisp = 0f;
		manejador_jugador_toon.shotpointActualJugad = 2;
		Host.Run (2f);
		Assert.True (Cuantos ("misilenemigo") >= 1);
		Assert.Equal (0, Cuantos ("balaEnemigo"));
	}

	TORRETAenemiga Torreta ()
	{
		// These are the same static resets as in Soldado, for the same reason.
		manejador_jugador_toon.shotpointActualJugad = 0;
		vidasYpuntos.cantPresasAtrapadas = 0;
		vidasYpuntos.perdioNivel = false;
		Objeto ("referenciaParaTorreta", 20);
		Objeto ("ContenedorJUGADOR", 20, "jugador", 1);
		GameObject go = Objeto ("torreta", 0);
		// The turret starts facing +x. The rotation test expects it to turn until its forward z is
		// above 0.99.
		go.transform.rotation = Quaternion.LookRotation (new Vector3 (1, 0, 0));
		go.AddComponent<AudioSource> ();
		go.AddComponent<Collider> ();
		Hijo<generador_balas_erradas> (go);
		TORRETAenemiga t = go.AddComponent<TORRETAenemiga> ();
		// Zone 1: the turret fires nothing while the player is at shotpoint 0, and still nothing
		// in the first 0.5 s after the player reaches shotpoint 1.
		t.soyDeZona = 1;
		t.cantidadDeVida = 100;
		t.tiempoEntreDisparos = 1f;
		t.velocidadGiro = 3f;
		Host.FillBlanks ();
		return t;
	}

	[Fact]
	public void Torreta_gira_dispara_al_jugador_y_rota_cuenta_una_presa ()
	{
		TORRETAenemiga t = Torreta ();
		Host.Run (2f);
		Assert.Equal (0, Cuantos ("balaTorreta"));
		manejador_jugador_toon.shotpointActualJugad = 1;
		Host.Run (0.5f);
		Assert.Equal (0, Cuantos ("balaTorreta"));
		// With one shot per second, the following 3 s yield 2 or 3 shots. Each shot leaves one
		// trail.
		Host.Run (3f);
		Assert.True (t.transform.forward.z > 0.99f);
		Assert.InRange (Cuantos ("balaTorreta"), 2, 3);
		Assert.Equal (Cuantos ("balaTorreta"), Cuantos ("rastro_bala"));

		// 50 damage halves 100 life, giving a bar scale of 0.5; the second hit destroys the
		// turret. After that it counts exactly one prey, swaps to the broken model, explodes once
		// and never shoots again.
		manejador_jugador_toon.fuerzaBalaJugador = 50;
		Bala (t.transform.position);
		Assert.Equal (0.5f, t.barraVidaCanvas.transform.localScale.x);
		Assert.True (t.canvasINFOenemigo.activeSelf);
		Assert.Equal (0, vidasYpuntos.cantPresasAtrapadas);
		Bala (t.transform.position);
		Host.Frame ();
		Assert.Equal (1, vidasYpuntos.cantPresasAtrapadas);
		Assert.True (t.torretaRota.activeSelf);
		Assert.False (t.torretaBien.activeSelf);
		Assert.Equal (1, Cuantos ("explosionTorre"));
		int disparos = Cuantos ("balaTorreta");
		Host.Run (3f);
		Assert.Equal (disparos, Cuantos ("balaTorreta"));
		Assert.Equal (1, vidasYpuntos.cantPresasAtrapadas);
	}

	[Fact]
	public void Tanque_que_vale_tres_cuenta_al_60_y_al_30_por_ciento ()
	{
		TORRETAenemiga t = Torreta ();
		// Trace for the three-value tank with 100 life: a hit of 39 leaves 61 and no prey. A hit
		// of 1 reaches 60 and the first prey; 30 more reaches 30 and the second; the last 30
		// reaches 0 and the third.
		t.valgoTresEnemigos = true;
		t.soyTanque = true;
		manejador_jugador_toon.shotpointActualJugad = 1;
		manejador_jugador_toon.fuerzaBalaJugador = 39;
		// As a tank it fires "balaTanque" objects, never "balaTorreta".
		Host.Run (3f);
		Assert.True (Cuantos ("balaTanque") >= 1);
		Assert.Equal (0, Cuantos ("balaTorreta"));
		Bala (t.transform.position);
		Assert.Equal (0, vidasYpuntos.cantPresasAtrapadas);
		manejador_jugador_toon.fuerzaBalaJugador = 1;
		Bala (t.transform.position);
		Host.Frame ();
		Assert.Equal (1, vidasYpuntos.cantPresasAtrapadas);
		manejador_jugador_toon.fuerzaBalaJugador = 30;
		Bala (t.transform.position);
		Host.Frame ();
		Assert.Equal (2, vidasYpuntos.cantPresasAtrapadas);
		Bala (t.transform.position);
		Host.Run (0.5f);
		Assert.Equal (3, vidasYpuntos.cantPresasAtrapadas);
	}

	[Fact]
	public void Proyectil_bazooka_explota_con_el_jugador_o_su_bala_y_no_con_otros ()
	{
		GameObject prefab = Host.Prefab ("misil");
		prefab.AddComponent<Collider> ().isTrigger = true;
		prefab.AddComponent<proyectilBazooka> ().explosion = Host.Prefab ("fuego");
		string[] tags = { "balaEnemigo", "jugador", "balaJugador" };
		GameObject[] misiles = new GameObject [3];
		for (int i = 0; i < 3; i++) {
			// Missiles sit at x = 0, 10 and 20, each overlapping one object with the matching tag.
			// Only the missile touching "balaEnemigo" survives, and two explosions result.
			misiles [i] = UnityEngine.Object.Instantiate (prefab, new Vector3 (i * 10, 0, 0), Quaternion.identity);
			Objeto (tags [i], 0, tags [i], 0.5f).transform.position = new Vector3 (i * 10, 0, 0);
		}
		Host.Run (0.1f);
		Assert.True (misiles [0] != null);
		Assert.True (misiles [1] == null && misiles [2] == null);
		Assert.Equal (2, Cuantos ("explosionMisil"));
	}
}

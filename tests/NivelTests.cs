// Level play: the player's run, his health, weapons and throwables.
using System;
using UnityEngine;
using Xunit;

public class NivelTests : Escena
{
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
		manejador_jugador_toon jugador = Ejemplo.ConstruirNivel ();
		vidasYpuntos puntos = GameObject.Find ("puntos").GetComponent<vidasYpuntos> ();
		Host.Frame ();
		Assert.Equal (-2, jugador.transform.position.z, 2);
		Assert.Equal (10, jugador.shotPoint1.transform.position.z);

		Correr (jugador, () => jugador.estado_general == jugador.PUNTODEDISPARO);
		Assert.Equal (1, manejador_jugador_toon.shotpointActualJugad);
		float parado = jugador.transform.position.z;
		Host.Run (0.5f);
		Assert.Equal (parado, jugador.transform.position.z, 3);
		Assert.True (jugador.balasQueQuedan < 30);
		Assert.True (Cuantos ("balaJugador") > 0);
		Assert.True (Cuantos ("explosion") > 0);

		Correr (jugador, () => vidasYpuntos.ganoNivel);
		Assert.Equal (1, vidasYpuntos.cantPresasAtrapadas);
		Assert.True (jugador.transform.position.z > parado + 10);
		Host.Frame ();
		Assert.True (puntos.canvasGanoNivel.activeSelf);
	}
}

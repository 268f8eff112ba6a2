// Starts one level the way the engine would: the objects with their scripts and settings, then
// frames with fire held until the game's own code reports the level won.
using System;
using UnityEngine;

public static class Ejemplo
{
	public static GameObject Objeto (string nombre, float z, string tag = "Untagged", float radioDisparador = 0f)
	{
		GameObject go = new GameObject (nombre);
		go.tag = tag;
		go.transform.position = new Vector3 (0, 0, z);
		if (radioDisparador > 0) {
			Collider col = go.AddComponent<Collider> ();
			col.isTrigger = true;
			col.radius = radioDisparador;
		}
		return go;
	}

	static Component Hijo (GameObject padre, Type script)
	{
		GameObject hijo = new GameObject (script.Name);
		hijo.transform.SetParent (padre.transform);
		return hijo.AddComponent (script);
	}

	/// <summary>
	/// The level: the player with a g36 in slot 1, the shot points, one soldier of shot point 1
	/// and the end point.
	/// </summary>
	public static manejador_jugador_toon ConstruirNivel ()
	{
		PlayerPrefs.SetString ("armaRanura1", "g36");
		PlayerPrefs.SetInt ("g36_nivel", 3);

		vidasYpuntos puntos = Objeto ("puntos", 0).AddComponent<vidasYpuntos> ();
		puntos.canvasGanoNivel = Objeto ("canvasGanoNivel", 0);
		puntos.canvasGanoNivel.SetActive (false);
		GameObject camara = Objeto ("camara", -3);
		camara.AddComponent<Camera> ();
		camara.AddComponent<AudioSource> ();
		camara.AddComponent<manejadorSonidosCamara> ();

		// The bullet: a trigger that flies along its facing.
		GameObject bala = Host.Prefab ("bala");
		bala.tag = "balaJugador";
		bala.AddComponent<Collider> ().isTrigger = true;
		bala.AddComponent<CharacterController> ().radius = 0.1f;
		avanza_vehiculo vuelo = bala.AddComponent<avanza_vehiculo> ();
		vuelo.velocidad = 30;
		vuelo.avanzaXtiempo = 1;
		vuelo.gravity = 0;

		// The player, with his gun and spark points as children.
		GameObject jugador = Objeto ("ContenedorJUGADOR", 0, "jugador");
		jugador.AddComponent<CharacterController> ();
		manejador_jugador_toon manejador = jugador.AddComponent<manejador_jugador_toon> ();
		((disparadorToon)Hijo (jugador, typeof(disparadorToon))).bala = bala;
		Hijo (jugador, typeof(chispaJugadorToon));
		Hijo (jugador, typeof(sangradorToon));
		manejador.camara = camara;
		manejador.sonidosCamara = camara;
		manejador.empezarDetenido = true;
		manejador.tiempoHastaEmpezar = 1;
		manejador.valocidadCorre = 5;
		manejador.vidaJugador = 100;
		manejador.gravity = 0;
		manejador.numNesMuertosPunto1 = 1;

		// Shot point 1 at 10 units; the others past the end point at 24.
		Objeto ("jugadorComienzAqui", -2);
		for (int i = 1; i <= 8; i++) {
			float z = i == 1 ? 10 : 40 + i;
			Objeto ("refShotPoint" + i, z);
			GameObject punto = Objeto ("shotPoint" + i, 0, "puntoSHOTPOINT" + i, 1);
			typeof(manejador_jugador_toon).GetField ("shotPoint" + i).SetValue (manejador, punto);
		}
		Objeto ("finNivel", 24, "puntoFinalNivel", 1);

		// One enemy soldier that must die at shot point 1.
		GameObject soldado = Objeto ("soldado", 16);
		soldado.transform.rotation = Quaternion.LookRotation (new Vector3 (0, 0, -1));
		soldado.AddComponent<CharacterController> ();
		soldado.AddComponent<AudioSource> ();
		soldado.AddComponent<RotationConstraint> ();
		manejador_soldEnemigo enemigo = soldado.AddComponent<manejador_soldEnemigo> ();
		enemigo.soyEnemigoDeShotpoint = 1;
		enemigo.cantidadDeVida = 100;
		enemigo.gravity = 0;
		foreach (Type efecto in new[] { typeof(sangradorToon), typeof(sangradorToon2), typeof(sangradorToon3), typeof(chispaDisparo), typeof(generador_balas_erradas) })
			Hijo (soldado, efecto);

		Host.FillBlanks ();
		return manejador;
	}

	public static void Main ()
	{
		manejador_jugador_toon manejador = ConstruirNivel ();
		vidasYpuntos puntos = GameObject.Find ("puntos").GetComponent<vidasYpuntos> ();
		float segundos = 0;
		while (!vidasYpuntos.ganoNivel && segundos < 30) {
			manejador.botonFirePresionado ();
			Host.Frame ();
			segundos += 1f / 60f;
		}
		Console.WriteLine ("Balas que quedan: " + manejador.balasQueQuedan + " de " + manejador.cantBalasCargador);
		Console.WriteLine ("Presas atrapadas: " + vidasYpuntos.cantPresasAtrapadas);
		Console.WriteLine ("Nivel ganado: " + (vidasYpuntos.ganoNivel ? "SI" : "NO") + " en " + segundos.ToString ("0.0") + " s");
		Console.WriteLine ("Pantalla de victoria visible: " + (puntos.canvasGanoNivel.activeSelf ? "SI" : "NO"));
	}
}

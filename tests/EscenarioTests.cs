// The level's scenery and helpers: train, vehicle, cameras, alarm, effects, bars, messages, sounds.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests the level's scenery scripts one at a time. Each test creates a script with
/// Script&lt;T&gt;, sets its public fields, calls Host.FillBlanks where references are needed and
/// advances time with Host.Run or Host.Frame. The assertions read positions, active flags,
/// AudioSource.played, Time.timeScale and PlayerPrefs. Several scripts are triggered through public
/// static flags; the tests raise a flag and expect the script to lower it again after acting.
/// Host.Reset starts a second scenario within the same test.
/// </summary>
public class EscenarioTests : Escena
{
	[Fact]
	public void El_tren_aparece_en_su_punto_avanza_suena_y_se_destruye ()
	{
		// Trace: at shotpoint 1 the train stays hidden at z = 0. At shotpoint 2 it appears and
		// moves toward -z. Its sound plays between 0.5 s and 1.1 s after appearing, and the object
		// is gone between 2.9 s and 3.1 s.
		manejador_jugador_toon.shotpointActualJugad = 1;
		manejador_tren tren = Script<manejador_tren> ();
		tren.gameObject.AddComponent<CharacterController> ();
		tren.activarAutomatico = true;
		tren.soyObjectoPunto = 2;
		tren.velocidadTren = 2;
		tren.gravity = 0;
		tren.tiempoHastaSonido = 1;
		tren.tiempoHastaDestruir = 3;
		tren.destruirLuego = true;
		Host.FillBlanks ();
		Host.Run (1f);
		Assert.False (tren.trenObjeto.activeSelf);
		Assert.Equal (0f, tren.transform.position.z);

		manejador_jugador_toon.shotpointActualJugad = 2;
		Host.Run (0.5f);
		Assert.True (tren.trenObjeto.activeSelf);
		Assert.Equal (-3f, tren.transform.position.z, 1);
		Assert.Empty (tren.GetComponent<AudioSource> ().played);
		Host.Run (0.6f);
		Assert.Equal (new[] { tren.sonidoTren }, tren.GetComponent<AudioSource> ().played);
		Host.Run (1.8f);
		Assert.NotNull (GameObject.Find ("manejador_tren"));
		Host.Run (0.2f);
		Assert.Null (GameObject.Find ("manejador_tren"));

		Host.Reset ();
		// Without destruirLuego, the train is still present 3.5 s later even though
		// tiempoHastaDestruir is 3.
		manejador_tren queda = Script<manejador_tren> ();
		queda.gameObject.AddComponent<CharacterController> ();
		queda.activarAutomatico = true;
		queda.soyObjectoPunto = 2;
		queda.tiempoHastaDestruir = 3;
		Host.FillBlanks ();
		Host.Run (3.5f);
		Assert.True (queda.trenObjeto.activeSelf);
		Assert.NotNull (GameObject.Find ("manejador_tren"));
	}

	[Fact]
	public void El_vehiculo_avanza_por_su_frente_mientras_dura_su_tiempo ()
	{
		avanza_vehiculo auto = Script<avanza_vehiculo> ();
		auto.gameObject.AddComponent<CharacterController> ();
		// The vehicle faces +x, so its motion shows up on x only. At speed 2, x is about 1 after
		// 0.5 s, then stops near 2 once avanzaXtiempo (1 s) has run out; z stays 0.
		auto.transform.rotation = Quaternion.LookRotation (new Vector3 (1, 0, 0));
		auto.velocidad = 2;
		auto.avanzaXtiempo = 1;
		auto.gravity = 0;
		Host.Run (0.5f);
		Assert.Equal (1f, auto.transform.position.x, 1);
		Host.Run (1.5f);
		Assert.InRange (auto.transform.position.x, 1.99f, 2.07f);
		Assert.Equal (0f, auto.transform.position.z, 3);
	}

	[Fact]
	public void La_camara_especial_sigue_al_jugador_en_su_zona ()
	{
		camarasEspeciales zona = Script<camarasEspeciales> ();
		Collider col = zona.gameObject.AddComponent<Collider> ();
		col.isTrigger = true;
		// The trigger has radius 2. The player is made at z = 10, outside it, so the first check
		// shows the camera staying off.
		col.radius = 2;
		zona.tiempoHastaDesactivar = 2;
		Host.FillBlanks ();
		Host.Frame ();
		Assert.False (zona.camara.activeSelf);
		GameObject jugador = Objeto ("jugador", 10, "jugador", 0.5f);
		Host.Frame ();
		Assert.False (zona.camara.activeSelf);
		jugador.transform.position = new Vector3 (0, 0, 1);
		Host.Run (0.1f);
		Assert.True (zona.camara.activeSelf);
		// After the player leaves, the camera stays on for tiempoHastaDesactivar (2 s): it is
		// still on at 1.9 s and off by 2.1 s.
		jugador.transform.position = new Vector3 (0, 0, 10);
		Host.Run (1.9f);
		Assert.True (zona.camara.activeSelf);
		Host.Run (0.2f);
		Assert.False (zona.camara.activeSelf);
	}

	[Fact]
	public void La_alarma_suena_solo_con_sonido_y_se_apaga_al_fin_del_nivel ()
	{
		manejador_jugador_toon.llegueFinNivel = false;
		posteAlarma muda = Script<posteAlarma> ();
		// When PlayerPrefs has no "fxSound" value of "SI", the alarm's source is muted.
		Host.Frame ();
		Assert.True (muda.GetComponent<AudioSource> ().mute);

		PlayerPrefs.SetString ("fxSound", "SI");
		AudioSource alarma = Script<posteAlarma> ().GetComponent<AudioSource> ();
		Host.Frame ();
		Assert.False (alarma.mute);
		Assert.Equal (0.4f, alarma.volume);
		// Reaching the level end drops the volume from 0.4 to 0.1 and mutes it about 2 s later.
		// The static is cleared at the end because it outlives the test.
		manejador_jugador_toon.llegueFinNivel = true;
		Host.Frame ();
		Assert.Equal (0.1f, alarma.volume);
		Host.Run (1.9f);
		Assert.False (alarma.mute);
		Host.Run (0.2f);
		Assert.True (alarma.mute);
		manejador_jugador_toon.llegueFinNivel = false;
	}

	[Fact]
	public void Rayos_x_cambia_el_material_y_cada_bandera_se_baja_sola ()
	{
		efectoRayosXTextura ciervo = Script<efectoRayosXTextura> ();
		Renderer render = ciervo.gameObject.AddComponent<Renderer> ();
		ciervo.ciervoTransparente = new Material ("transparente");
		ciervo.ciervoComun = new Material ("comun");
		// The material change is requested through a static flag. The transparent material also
		// gets alpha 0.4 and blue 0.7, and the flag is lowered within 0.15 s.
		efectoRayosXTextura.hacerTransparente = true;
		Host.Frame ();
		Assert.Same (ciervo.ciervoTransparente, render.material);
		Assert.Equal (0.4f, render.material.color.a);
		Assert.Equal (0.7f, render.material.color.b);
		Host.Run (0.15f);
		Assert.False (efectoRayosXTextura.hacerTransparente);
		efectoRayosXTextura.hacerComun = true;
		Host.Frame ();
		Assert.Same (ciervo.ciervoComun, render.material);
		Host.Run (0.15f);
		Assert.False (efectoRayosXTextura.hacerComun);
	}

	[Fact]
	public void Los_generadores_de_efectos_crean_uno_por_pedido ()
	{
		gg bomba = Script<gg> ();
		chispaDisparo chispa = Script<chispaDisparo> ();
		generador_balas_erradas errada = Script<generador_balas_erradas> ();
		sangradorToon1 s1 = Script<sangradorToon1> ();
		sangradorToon2 s2 = Script<sangradorToon2> ();
		sangradorToon3 s3 = Script<sangradorToon3> ();
		Host.FillBlanks ();
		Host.Frame ();
		// One request on each generator yields exactly one effect of its kind, and the request
		// flags go back to false.
		chispa.chispazo = true;
		errada.balaErrada = true;
		s1.sangrar = s2.sangrar = s3.sangrar = true;
		Host.Run (0.5f);
		Assert.Equal (1, Cuantos ("chispa"));
		Assert.Equal (1, Cuantos ("rastro_bala"));
		Assert.Equal (3, Cuantos ("sangre"));
		Assert.False (chispa.chispazo || errada.balaErrada || s1.sangrar);
		// The gg component produces exactly one "bala": none by 3.9 s after the first frame, one
		// by 4.1 s, and still only one 5 s later.
		Host.Run (3.4f);
		Assert.Equal (0, Cuantos ("bala"));
		Host.Run (0.2f);
		Assert.Equal (1, Cuantos ("bala"));
		Host.Run (5f);
		Assert.Equal (1, Cuantos ("bala"));
	}

	[Fact]
	public void La_barra_de_carga_se_llena_en_su_tiempo ()
	{
		barraCargando barra = Script<barraCargando> ();
		// With valorMaximo 4, the x scale is 0.5 at 2 s and reaches 1 without going past it.
		barra.valorMaximo = 4;
		Host.Run (2f);
		Assert.Equal (0.5f, barra.transform.localScale.x, 2);
		Host.Run (3f);
		Assert.InRange (barra.transform.localScale.x, 0.99f, 1f);
	}

	[Fact]
	public void Se_muestra_la_cabeza_del_personaje_guardado ()
	{
		// Saved character 2 turns on cabeza_2 only; the other two heads stay hidden.
		PlayerPrefs.SetInt ("personajeSeleccionado", 2);
		acomodaPersonaje personaje = Script<acomodaPersonaje> ();
		personaje.cabeza_1 = Oculto ("head_G");
		personaje.cabeza_2 = Oculto ("head_D");
		personaje.cabeza_3 = Oculto ("head_H");
		Host.Frame ();
		Assert.True (personaje.cabeza_2.activeSelf);
		Assert.False (personaje.cabeza_1.activeSelf || personaje.cabeza_3.activeSelf);
	}

	/// <summary>
	/// Builds a message that appears after 1 s and repeats until the PlayerPrefs entry
	/// "armaComprada" equals valorCondicion. Both canvases start hidden.
	/// </summary>
	disparadorMensajes Mensaje (string valorCondicion)
	{
		comunicacionConJugador comunicacion = Script<comunicacionConJugador> ();
		comunicacion.canvasMensaje = Oculto ("canvasMensaje");
		disparadorMensajes disparador = Script<disparadorMensajes> ();
		disparador.idMensaje = "mensajeArmas";
		disparador.tiempoHastaPresentar = 1;
		disparador.tituloDeMensaje = "title_weapons";
		disparador.cuerpoDeMensaje = "body_weapons";
		disparador.mostrarCanvasLuego = true;
		disparador.canvasLuego = Oculto ("canvasLuego");
		disparador.repetirHastaCondicion = true;
		disparador.nombreDeCondicion = "armaComprada";
		disparador.valorDeCondicion = valorCondicion;
		Host.FillBlanks ();
		return disparador;
	}

	[Fact]
	public void El_mensaje_se_abre_una_vez_pausa_y_vuelve_hasta_cumplir_la_condicion ()
	{
		disparadorMensajes disparador = Mensaje ("SI");
		comunicacionConJugador comunicacion = GameObject.Find ("comunicacionConJugador").GetComponent<comunicacionConJugador> ();
		// The message opens between 0.9 s and 1.1 s, shows its title and body, pauses the game
		// (timeScale 0) and shows canvasLuego with it.
		Host.Run (0.9f);
		Assert.False (comunicacion.canvasMensaje.activeSelf);
		Host.Run (0.2f);
		Assert.True (comunicacion.canvasMensaje.activeSelf);
		Assert.Equal ("body_weapons", comunicacion.textoMensaje.text);
		Assert.Equal ("title_weapons", comunicacion.tituloMensaje.text);
		Assert.Equal (0f, Time.timeScale);
		Assert.True (disparador.canvasLuego.activeSelf);

		// Closing the message restores timeScale 1. In this scene it does not open again, even
		// with the condition still unmet.
		comunicacion.cerrarComunicacion ();
		disparador.canvasLuego.SetActive (false);
		Host.Run (2f);
		Assert.False (comunicacion.canvasMensaje.activeSelf);
		Assert.False (disparador.canvasLuego.activeSelf);
		Assert.Equal (1f, Time.timeScale);

		Host.Reset ();
		// A new scene with the condition still unmet shows the message again.
		Mensaje ("SI");
		Host.Run (1.2f);
		Assert.True (GameObject.Find ("comunicacionConJugador").GetComponent<comunicacionConJugador> ().canvasMensaje.activeSelf);

		Host.Reset ();
		// With "armaComprada" already "SI", the message never opens.
		PlayerPrefs.SetString ("armaComprada", "SI");
		Mensaje ("SI");
		Host.Run (1.2f);
		Assert.False (GameObject.Find ("comunicacionConJugador").GetComponent<comunicacionConJugador> ().canvasMensaje.activeSelf);
	}

	[Fact]
	public void Cada_bandera_de_sonido_suena_una_vez_y_solo_con_sonido ()
	{
		manejadorSonidosCamara sonidos = Script<manejadorSonidosCamara> ();
		Host.FillBlanks ();
		AudioSource fuente = sonidos.GetComponent<AudioSource> ();
		// The sound flags are found by reflection as every public static bool. The count of 14
		// means any flag added later fails this test until it is covered.
		FieldInfo[] banderas = Array.FindAll (typeof(manejadorSonidosCamara).GetFields (BindingFlags.Public | BindingFlags.Static), f => f.FieldType == typeof(bool));
		Assert.Equal (14, banderas.Length);

		// Without fxSound "SI", no clip plays, but every flag is still cleared.
		foreach (FieldInfo f in banderas) f.SetValue (null, true);
		Host.Frame ();
		Assert.Empty (fuente.played);
		Assert.All (banderas, f => Assert.False ((bool)f.GetValue (null)));

		PlayerPrefs.SetString ("fxSound", "SI");
		foreach (FieldInfo f in banderas) f.SetValue (null, true);
		Host.Frame ();
		// With sound on, the fourteen flags play fourteen distinct clips over two frames. Raising
		// huboExplosion again appends sonidoExplosion at index 14.
		Host.Frame ();
		Assert.Equal (14, fuente.played.Count);
		Assert.Equal (14, new System.Collections.Generic.HashSet<AudioClip> (fuente.played).Count);
		manejadorSonidosCamara.huboExplosion = true;
		Host.Frame ();
		Assert.Same (sonidos.sonidoExplosion, fuente.played [14]);
	}
}

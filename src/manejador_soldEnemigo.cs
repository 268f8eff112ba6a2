/*
 * Drives an enemy soldier as a two-level state machine: a general state (waiting or attacking) and
 * a sub-state (walking, standing, running or shooting), both held as integer codes. Update stays
 * idle until the player's shotpoint reaches this enemy's and an optional delay passes, then each
 * frame moves, aims and fires according to the current pair of codes, or runs the death sequence
 * once. OnTriggerEnter applies damage from player bullets and blasts, and switches states when the
 * soldier touches guard or attack waypoints. The waypoint coroutines choose the next leg, and they
 * share noDetectarPunto with detectarPuntoEn so that the waypoint just reached is ignored while
 * the soldier walks away from it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class manejador_soldEnemigo : MonoBehaviour
{
	public int estado_general;

	public int sub_estado;

	[Header("===> ESTADOS GENERALES")]
	public int ESPERA;

	public int ATACA;

	[Header("===> SUB ESTADOS")]
	public int CAMINA;

	public int ESTA_PARADO;

	[Header("====")]
	public int CORRE;

	public int DISPARA;

	[Tooltip("caso especial en que el enemigo dispara bazooka")]
	[Header("==SETEO DE ENEMIGO==")]
	public bool soyBAZOOKERO;

	[Tooltip("si quiero muestre escudo de premio especial por esta muerte")]
	public bool entregoPremioEspecial;

	[Tooltip("si quiero ponerle un delay hasta que inicie este enemigo")]
	public float tiempoHastaEmpezar;

	[Tooltip("de 0 a 5 el tipo de grito al morir >> 0 caso sin sonido el resto son gritos")]
	public int numeroGritoMuerte;

	[Tooltip("pongo el numero en el que quiero que se active el enemigo, cuando el jugador llega a ese shotpoint se va a activar. (hay 8 shotpoints)")]
	public int soyEnemigoDeShotpoint;

	[Tooltip("si quiero que arranque atacando")]
	public bool atacarDeEntrada;

	[Tooltip("si arranco esperando, puede esperar haciendo guardia o caminando un circuito")]
	public bool esperaCaminando;

	[Tooltip("si quiero que ataque apenas recibe disparo, sino corre hasta puntos de ataque y recien ahi dispara")]
	public bool ataqueDondeRecibeDisp;

	[Tooltip("si quiero que dispare desde donde arranca parado")]
	public bool disparoDesdeInicio;

	[Tooltip("si quiero que ataque al escuchar disparo de jugador")]
	public bool ataqueAlEscucharDisp;

	[Tooltip("si quiero que grite algo pongo el tiempo en el que quiero que grite")]
	public float gritarAlgoEn;

	public int valorRestaBalazo;

	[Tooltip("cantidad de vida que le doy al personaje (voy a hacer que le resten de a 10) menor numero 10 mayor a decidir")]
	public int cantidadDeVida;

	[Tooltip("tiempo que espera en punto 1 de circuito espera")]
	public float esperaEnPunto1;

	public float esperaEnPunto2;

	public float esperaEnPunto3;

	[Tooltip("tiempo que espera en punto 1 de ataque")]
	public float esperaEnPtoAtaq1;

	public float esperaEnPtoAtaq2;

	public float tiempoEntreDisparos;

	/// <summary>
	/// Seconds spent in the shooting state before bursts also spawn a real bullet; earlier bursts
	/// only show the spark and stray-bullet effects.
	/// </summary>
	public float tiempoHastaAcertarDisp;

	[Header("=== character controller")]
	public float gravity;

	public float walkSpeed;

	public CharacterController charCont;

	public bool unaVez;

	/// <summary>
	/// Lets the death branch run its work only on the first frame after murio is set.
	/// </summary>
	public bool muereUnaVez;

	public Animator anim;

	public bool murio;

	public GameObject sangrador1;

	public GameObject proximoPunto;

	public GameObject punto1Guardia;

	public GameObject punto2Guardia;

	public GameObject punto3Guardia;

	public GameObject balaEnemigo;

	public GameObject punto1Ataque;

	public GameObject punto2Ataque;

	/// <summary>
	/// While true, waypoint triggers are ignored, so the point the soldier is leaving does not fire
	/// again.
	/// </summary>
	public bool noDetectarPunto;

	/// <summary>
	/// Guard index cycles 1, 2, 3; proxPuntAtaq below alternates 1, 2.
	/// </summary>
	public int proxPunto;

	public int proxPuntAtaq;

	public float contTiempoEntreDisparos;

	public bool acertarDisparo;

	public float tiempoDisparando;

	public AudioClip gritoAlarma;

	public AudioClip ruidoDisparo;

	public AudioClip gritoMurio;

	public AudioClip gritoMurio2;

	public AudioClip gritoMurio3;

	public AudioClip gritoMurio4;

	public AudioClip gritoMurio5;

	public GameObject barraVidaCanvas;

	public GameObject canvasINFOenemigo;

	public GameObject escudoPremioEspecial;

	/// <summary>
	/// Set only in the run-to-attack-point branch, so later hits no longer change state.
	/// </summary>
	public bool primeraVezRecibe;

	public bool unaVez22;

	public bool muerteActivada;

	public bool estoyActivo;

	public float tiempoTranscurrido;

	public bool unicaVez11;

	public int cantidadDeVidaInicial;

	public float tamanoBarra;

	/// <summary>
	/// Seconds the info canvas stays visible; each hit resets it to 1.
	/// </summary>
	public float tiempoMuestraBarra;

	public bool estoyEnPuntoFinalAtaque;

	public float contadorHastaEmpezar;

	public manejador_soldEnemigo()
	{
		ESPERA = 1;
		ATACA = 2;
		CAMINA = 1;
		ESTA_PARADO = 2;
		CORRE = 3;
		DISPARA = 4;
		gravity = 1f;
	}

	public virtual void Start()
	{
		// Captured before any hit so that valorBarraVida can work out the remaining fraction of
		// life.
		cantidadDeVidaInicial = cantidadDeVida;
		// The kill only counts once this has run for a second.
		StartCoroutine(activoMuerteEn());
		// disparoDesdeInicio takes priority over atacarDeEntrada; if neither is set, the soldier
		// waits, either walking its circuit or standing guard.
		if (disparoDesdeInicio)
		{
			estado_general = ATACA;
			sub_estado = DISPARA;
		}
		else if (atacarDeEntrada)
		{
			estado_general = ATACA;
			sub_estado = CORRE;
			proximoPunto = punto1Ataque;
		}
		else
		{
			estado_general = ESPERA;
			sub_estado = esperaCaminando ? CAMINA : ESTA_PARADO;
		}
	}

	public virtual void Update()
	{
		// Counts the window set by each hit down and keeps the info canvas visible until it drops
		// below zero.
		if (tiempoMuestraBarra >= 0)
		{
			tiempoMuestraBarra -= Time.deltaTime;
			canvasINFOenemigo.SetActive(true);
		}
		else
		{
			canvasINFOenemigo.SetActive(false);
		}
		// Example: with tiempoHastaEmpezar 2, the counter runs for about 2 s after the player
		// reaches the shotpoint and then activates the enemy; with 0, activation happens on the
		// second frame, because the first frame only adds deltaTime.
		if (soyEnemigoDeShotpoint <= manejador_jugador_toon.shotpointActualJugad && !estoyActivo)
		{
			if (contadorHastaEmpezar <= tiempoHastaEmpezar)
			{
				contadorHastaEmpezar += Time.deltaTime;
			}
			else
			{
				estoyActivo = true;
				anim.enabled = true;
			}
		}
		// All behaviour below pauses while the soldier is inactive or once the level is lost.
		if (estoyActivo && !vidasYpuntos.perdioNivel)
		{
			CharacterController characterController = GetComponent<CharacterController>();
			Vector3 direction = transform.TransformDirection(Vector3.forward);
			Vector3 direction2 = transform.TransformDirection(Vector3.right);
			Vector3 direction3 = transform.TransformDirection(Vector3.up);
			if (murio)
			{
				if (muereUnaVez)
				{
					return;
				}
				if(PlayerPrefs.GetString("fxSound") == "SI"){
					switch(numeroGritoMuerte){
						case 0:
							//nada pq no tiene sonido de muerte
						break;
						case 1:
							GetComponent<AudioSource>().PlayOneShot(gritoMurio,1);
						break;
						case 2:
							GetComponent<AudioSource>().PlayOneShot(gritoMurio2, 1);
						break;
						case 3:
							GetComponent<AudioSource>().PlayOneShot(gritoMurio3, 1);
						break;
						case 4:
							GetComponent<AudioSource>().PlayOneShot(gritoMurio4, 1);
						break;
						case 5:
							GetComponent<AudioSource>().PlayOneShot(gritoMurio5, 1);
						break;
					}
				}
				muereUnaVez = true;
				// muerteActivada is false during the first second, so a death that early adds no
				// kill and gives no prize.
				if (muerteActivada)
				{
					vidasYpuntos.cantPresasAtrapadas++;
					if (entregoPremioEspecial)
					{
						escudoPremioEspecial.SetActive(true);
						PlayerPrefs.SetInt("muerteEspecial", PlayerPrefs.GetInt("muerteEspecial") + 1);
						StartCoroutine(apagarEscudo());
						manejadorSonidosCamara.huboMuerteEspecial = true;
					}
				}
				animaMorir();
				// The animator stops 3 s later and the object is destroyed 5 s after that, so it
				// is removed about 8 s after death.
				StartCoroutine(destruirEnemigo());
				return;
			}
			// The counter runs until it passes gritarAlgoEn, and then the alarm plays once;
			// unicaVez11 stops both the counting and any replay. Example: with gritarAlgoEn 4, the
			// alarm sounds about 4 s after activation.
			if (!(tiempoTranscurrido > gritarAlgoEn) || unicaVez11)
			{
				tiempoTranscurrido += Time.deltaTime;
			}
			else
			{
				unicaVez11 = true;
				if(PlayerPrefs.GetString("fxSound") == "SI")
					GetComponent<AudioSource>().PlayOneShot(gritoAlarma);
			}
			if (cantidadDeVida <= 0)
			{
				// Death is handled on the following frame, by the murio branch above.
				murio = true;
			}
			if (estado_general == ESPERA)
			{
				// Hearing the player shoot makes the soldier shoot in place when
				// ataqueDondeRecibeDisp is set; otherwise it runs to punto1Ataque, and unaVez22
				// limits that switch to once.
				if (ataqueAlEscucharDisp && manejador_jugador_toon.avisoDispare)
				{
					if (ataqueDondeRecibeDisp)
					{
						estado_general = ATACA;
						sub_estado = DISPARA;
					}
					else if (!unaVez22)
					{
						unaVez22 = true;
						estado_general = ATACA;
						sub_estado = CORRE;
						proximoPunto = punto1Ataque;
					}
				}
				if (sub_estado == CAMINA)
				{
					anim.SetBool("caminando", true);
					// Turns toward proximoPunto at a Slerp rate of 3·deltaTime, pushes down by
					// gravity, then moves 0.7 units/s along its own forward axis.
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(proximoPunto.transform.position - transform.position), 3 * Time.deltaTime);
					characterController.Move(direction3 * -gravity * Time.deltaTime);
					characterController.Move(direction * 0.7f * Time.deltaTime);
				}
				else if (sub_estado == ESTA_PARADO)
				{
					characterController.Move(direction3 * -gravity * Time.deltaTime);
					anim.SetBool("caminando", false);
					anim.SetBool("corriendo", false);
				}
			}
			else if (estado_general == ATACA)
			{
				if (sub_estado == DISPARA)
				{
					// The rotation constraint is switched off so that the Slerp can turn the
					// soldier toward the object named ContenedorJUGADOR, which is looked up again
					// every frame.
					RotationConstraint contactConstraint = GetComponent<RotationConstraint>();
					contactConstraint.enabled = false;
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(GameObject.Find("ContenedorJUGADOR").transform.position - transform.position), 4 * Time.deltaTime);
					anim.SetBool("corriendo", false);
					anim.SetBool("caminando", false);
					anim.SetBool("disparando", true);
					// contTiempoEntreDisparos resets at each burst, but tiempoDisparando never
					// resets. Example: with tiempoEntreDisparos 1 and tiempoHastaAcertarDisp 2.5,
					// the bursts at about 1 s and 2 s are effects only, and every burst from about
					// 3 s on also spawns a bullet.
					contTiempoEntreDisparos += Time.deltaTime;
					tiempoDisparando += Time.deltaTime;
					if (tiempoDisparando >= tiempoHastaAcertarDisp)
					{
						acertarDisparo = true;
					}
					if (contTiempoEntreDisparos >= tiempoEntreDisparos)
					{
						contTiempoEntreDisparos = 0f;
						// Both coroutines wait 0.3 s, so the sound, spark and bullet come out
						// together after the burst trigger.
						StartCoroutine(saleChispaYSonidoEn());
						anim.SetTrigger("disparoRafaga");
						if (acertarDisparo == true)
						{
							StartCoroutine(saleDisparoEn());
						}
					}
				}
				else if (sub_estado == CORRE)
				{
					anim.SetBool("disparando", false);
					anim.SetBool("corriendo", true);
					anim.SetBool("caminando", false);
					// Running turns faster (4·deltaTime) and moves at 3 units/s.
					transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(proximoPunto.transform.position - transform.position), 4 * Time.deltaTime);
					characterController.Move(direction3 * -gravity * Time.deltaTime);
					characterController.Move(direction * 3 * Time.deltaTime);
				}
			}
		}
	}

	public virtual void OnTriggerEnter(Collider collisionInfo)
	{
		if (collisionInfo.gameObject.tag == "balaJugador")
		{
			if (!primeraVezRecibe)
			{
				// This branch does not set primeraVezRecibe, so every hit sets the shooting state
				// again.
				if (ataqueDondeRecibeDisp)
				{
					estado_general = ATACA;
					sub_estado = DISPARA;
				}
				else if (!estoyEnPuntoFinalAtaque && estado_general != ATACA)
				{
					primeraVezRecibe = true;
					estado_general = ATACA;
					sub_estado = CORRE;
					StartCoroutine(irAproximoPuntoAtaq());
				}
			}
			valorRestaBalazo = manejador_jugador_toon.fuerzaBalaJugador;
			cantidadDeVida -= valorRestaBalazo;
			tiempoMuestraBarra = 1f;
			valorBarraVida();
			anim.SetTrigger("recibeDisparo");
			efectoSangrar();
		}
		if (collisionInfo.gameObject.tag == "ondaExpansiva")
		{
			cantidadDeVida -= 50;
		}
		// The check uses the state as it stands after the bullet branch above.
		if (estado_general == ESPERA)
		{
			// At a guard point the soldier stops, and irAproximoPunto chooses the next point after
			// the wait.
			if (!noDetectarPunto && collisionInfo.gameObject.tag == "puntoDeGuardia")
			{
				estado_general = ESPERA;
				sub_estado = ESTA_PARADO;
				StartCoroutine(irAproximoPunto());
			}
		}
		else if (estado_general == ATACA)
		{
			if (!noDetectarPunto)
			{
				// At an attack point the soldier shoots for the wait time and then runs to the
				// other attack point, so it alternates between the two.
				if (collisionInfo.gameObject.tag == "puntoDeAtaque")
				{
					estado_general = ATACA;
					sub_estado = DISPARA;
					StartCoroutine(irAproximoPuntoAtaq());
				}
				// The final point leaves the soldier shooting with no further coroutine, and the
				// bullet branch no longer sends it running.
				if (collisionInfo.gameObject.tag == "puntoEmpiezaDisparar")
				{
					estoyEnPuntoFinalAtaque = true;
					estado_general = ATACA;
					sub_estado = DISPARA;
				}
			}
		}
	}

	/// <summary>
	/// Disables every collider in the children but keeps any collider on this object itself.
	/// </summary>
	public virtual void desactivoColliders()
	{
		foreach (Collider collider in gameObject.GetComponentsInChildren<Collider>())
		{
			if (collider.gameObject != gameObject)
			{
				collider.enabled = false;
			}
		}
	}

	/// <summary>
	/// Random.value in [0, 1] picks a death trigger by 0.2-wide bands; for example, 0.45 fires
	/// muereC and 0.9 fires muereE.
	/// </summary>
	public virtual void animaMorir()
	{
		Debug.Log("ENTRE EN ANIMAR MORIR");
		float value = UnityEngine.Random.value;
		if (value < 0.2f)
		{
			anim.SetTrigger("muereA");
		}
		if (value >= 0.2f && value < 0.4f)
		{
			anim.SetTrigger("muereB");
		}
		if (value >= 0.4f && value < 0.6f)
		{
			anim.SetTrigger("muereC");
		}
		if (value >= 0.6f && value < 0.8f)
		{
			anim.SetTrigger("muereB");
		}
		if (value >= 0.8f)
		{
			anim.SetTrigger("muereE");
		}
	}

	/// <summary>
	/// All three bleeding components must be present in the children.
	/// </summary>
	public virtual void efectoSangrar()
	{
		GetComponentInChildren<sangradorToon>().sangrar = true;
		GetComponentInChildren<sangradorToon2>().sangrar = true;
		GetComponentInChildren<sangradorToon3>().sangrar = true;
	}

	/// <summary>
	/// The index wraps from 4 back to 1. Example: on the first guard trigger, proxPunto goes from 0
	/// to 1; after esperaEnPunto1 the soldier walks to punto1Guardia, but only if it is still
	/// waiting rather than attacking.
	/// </summary>
	public virtual IEnumerator irAproximoPunto()
	{
		proxPunto++;
		if (proxPunto == 4)
		{
			proxPunto = 1;
		}
		if(proxPunto == 1){
			yield return new WaitForSeconds(esperaEnPunto1);
				if (estado_general == ESPERA)
				{
					noDetectarPunto = true;
					proximoPunto = punto1Guardia;
					estado_general = ESPERA;
					sub_estado = CAMINA;
					// Detection comes back after 1.5 s, long enough to walk clear of the current
					// point.
					StartCoroutine(detectarPuntoEn(1.5f));
				}
		}
		if (proxPunto == 2)
		{
			yield return new WaitForSeconds(esperaEnPunto2);
			if (estado_general == ESPERA){
					noDetectarPunto = true;
					proximoPunto = punto2Guardia;
					estado_general = ESPERA;
					sub_estado = CAMINA;
					StartCoroutine(detectarPuntoEn(1.5f));
			}
				
		}
		if (proxPunto == 3)
		{
			yield return new WaitForSeconds(esperaEnPunto3);
				if (estado_general == ESPERA)
				{
					noDetectarPunto = true;
					proximoPunto = punto3Guardia;
					estado_general = ESPERA;
					sub_estado = CAMINA;
					StartCoroutine(detectarPuntoEn(1.5f));
				}
		}
	}

	public virtual IEnumerator detectarPuntoEn(float tiempo)
	{
		yield return new WaitForSeconds(tiempo);
		noDetectarPunto = false;
	}

	/// <summary>
	/// Values of 3 or more wrap to 1. Unlike the guard version, this one switches to running after
	/// the wait without checking the state.
	/// </summary>
	public virtual IEnumerator irAproximoPuntoAtaq()
	{
		proxPuntAtaq++;
		if (proxPuntAtaq >= 3)
		{
			proxPuntAtaq = 1;
		}
		if (proxPuntAtaq == 1)
		{
			yield return new WaitForSeconds(esperaEnPtoAtaq1);
			noDetectarPunto = true;
			proximoPunto = punto2Ataque;
			estado_general = ATACA;
			sub_estado = CORRE;
			StartCoroutine(detectarPuntoEn(1f));
		}
		if (proxPuntAtaq == 2)
		{
			yield return new WaitForSeconds(esperaEnPtoAtaq2);
			noDetectarPunto = true;
			proximoPunto = punto1Ataque;
			estado_general = ATACA;
			sub_estado = CORRE;
			StartCoroutine(detectarPuntoEn(1f));
		}

	}

	public virtual IEnumerator saleDisparoEn()
	{
		yield return new WaitForSeconds(0.3f);
		if (soyBAZOOKERO)
		{
			// A bazooka shot spawns 0.3 along world x and 1.7 up from the soldier's origin; a
			// normal bullet spawns at the origin itself.
			GameObject newShot33 = (GameObject)Instantiate(balaEnemigo, new Vector3(transform.position.x + 0.3f, transform.position.y + 1.7f, transform.position.z), transform.rotation);
			newShot33.name = "misilenemigo";
		}
		else
		{
			GameObject newShot = (GameObject)Instantiate(balaEnemigo, transform.position, transform.rotation);
			newShot.name = "balaEnemigo";
		}
	}

	public virtual IEnumerator saleChispaYSonidoEn()
	{
		yield return new WaitForSeconds(0.3f);
		// The sound plays at 0.8 volume only when the fxSound preference is "SI"; the spark and
		// stray-bullet effects are always triggered.
		if(PlayerPrefs.GetString("fxSound") == "SI")
			GetComponent<AudioSource>().PlayOneShot(ruidoDisparo, 0.8f);
		GetComponentInChildren<chispaDisparo>().chispazo = true;
		GetComponentInChildren<generador_balas_erradas>().balaErrada = true;
	}
	/// <summary>
	/// Adds to the same shared kill counter that the death branch in Update increments.
	/// </summary>
	public virtual void aumentarCantPresas(){vidasYpuntos.cantPresasAtrapadas++;}
	public virtual IEnumerator activoMuerteEn()
	{
		yield return new WaitForSeconds(1f);
		muerteActivada = true;
	}

	public virtual void valorBarraVida()
	{
		// Example: 70 of 100 life gives a bar scale of 0.7; a negative result is clamped to 0.
		tamanoBarra = (float)cantidadDeVida / cantidadDeVidaInicial;
		if (tamanoBarra <= 0f)
		{
			tamanoBarra = 0f;
		}
		barraVidaCanvas.transform.localScale = new Vector2(tamanoBarra, 1f);
	}

	public virtual IEnumerator apagarEscudo()
	{
		// Hides the prize shield 2 s after it appears.
		yield return new WaitForSeconds(2f);
		escudoPremioEspecial.SetActive(false);
	}

	public virtual IEnumerator destruirEnemigo()
	{
		yield return new WaitForSeconds(3f);
		// Disabling the animator freezes the death pose until the object is destroyed.
		anim.enabled = false;
		Destroy(gameObject, 5f);
	}
}

using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

/*
manejo de enemgios


      parte del limite		
			lanza la animacion pasa estado correspondiente
   ATACADO--------->SUB ESTADO 1--------------->ESTADO 2					
	 espera hasta encontrarse 	camina / esta_parado    ataca  	corre / dispara
	                     a jugador
											
											
*/
[Serializable]
public class manejador_soldEnemigo2 : MonoBehaviour {
	/// <summary>
	/// Holds one of ESPERA (1) or ATACA (2); the switch in Update matches the literal values, so
	/// changing those fields does not change which branch runs.
	/// </summary>
	public int estado_general = 0;
	/// <summary>
	/// Under ESPERA only CAMINA (1) and ESTA_PARADO (2) act; under ATACA only CORRE (3) and DISPARA
	/// (4) act; any other pairing leaves the enemy with no movement that frame.
	/// </summary>
	public int sub_estado = 0;
	
	[Header("===> ESTADOS GENERALES")]
	public int ESPERA = 1;
	public int ATACA = 2;
	[Header("===> SUB ESTADOS")]
	public int CAMINA = 1;
	public int ESTA_PARADO =2;
	[Header("====")]
	public int CORRE = 3;
	public int DISPARA=4;

	//seteos de enemigo
	[Header("==SETEO DE ENEMIGO==")]
	[Tooltip("si quiero muestre escudo de premio especial por esta muerte")]
	public bool entregoPremioEspecial;
	[Tooltip("si quiero ponerle un delay hasta que inicie este enemigo")]
	public float tiempoHastaEmpezar;
	[Tooltip("de 0 a 5 el tipo de grito al morir >> 0 caso sin sonido el resto son gritos")]
	public int numeroGritoMuerte;
	/// <summary>
	/// Activation compares with &lt;=, so the enemy also wakes if the player is already past this
	/// shotpoint.
	/// </summary>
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

	public int valorRestaBalazo=0;
	/// <summary>
	/// Initial health; the bar divides by cantidadDeVidaInicial, so that must be non-zero or the
	/// bar scale becomes infinite or NaN.
	/// </summary>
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
	public float tiempoHastaAcertarDisp;

	// Public vars (set from Inspector)
	[Header("=== character controller")]
	public float gravity = 1;
	public float walkSpeed = 0;

	public CharacterController charCont;
	public bool unaVez = false;
	public bool muereUnaVez = false;
	public Animator anim;

	public bool murio = false;

	public GameObject sangrador1;	

	//el proximo punto de camino guardia o ataque
	public GameObject proximoPunto;

	public GameObject punto1Guardia;
	public GameObject punto2Guardia;
	public GameObject punto3Guardia;

	public GameObject balaEnemigo;

	public GameObject punto1Ataque;
	public GameObject punto2Ataque;

	public bool noDetectarPunto=false;

	public int proxPunto;
	public int proxPuntAtaq;

	public float contTiempoEntreDisparos =0;

	public bool acertarDisparo =false;
	public float tiempoDisparando =0; 


	public AudioClip gritoAlarma;
	public AudioClip ruidoDisparo;
	//gritos de muerte
	public AudioClip gritoMurio;
	public AudioClip gritoMurio2;
	public AudioClip gritoMurio3;
	public AudioClip gritoMurio4;
	public AudioClip gritoMurio5;

	public GameObject barraVidaCanvas;
	public GameObject canvasINFOenemigo;

	public GameObject escudoPremioEspecial;


	public bool primeraVezRecibe;


	public bool unaVez22;
	public bool muerteActivada;

	public bool estoyActivo;

	public float tiempoTranscurrido = 0;
	public bool unicaVez11;

	public int cantidadDeVidaInicial;

	public float tamanoBarra;

	public float tiempoMuestraBarra=0;

	public bool estoyEnPuntoFinalAtaque =false;

	public float contadorHastaEmpezar =0;

	public virtual void Start() {
		cantidadDeVidaInicial = cantidadDeVida;
		//la muerte cuenta recien al segundo
		StartCoroutine (activoMuerteEn ());
		if (disparoDesdeInicio == true) {
			//dispara desde donde arranca parado
			estado_general = ATACA;
			sub_estado = DISPARA;
		} else if (atacarDeEntrada == true) {
			estado_general = ATACA;
			sub_estado = CORRE;
			proximoPunto = punto1Ataque;
		} else {
			//espera haciendo guardia o caminando el circuito
			estado_general = ESPERA;
			if (esperaCaminando == true)
				sub_estado = CAMINA;
			else
				sub_estado = ESTA_PARADO;
		}
	}

	// Update is called once per frame			ESTADOS GENERALES
	public virtual void Update() {

		//si recibe disparo de jugador aparece la barra de vida un tiempo
		//sino desaparece
		if (tiempoMuestraBarra >=0) {
			// A hit sets this to 1, so the bar stays visible about one second and then hides.
			tiempoMuestraBarra -= Time.deltaTime;
			canvasINFOenemigo.SetActive (true);
		} else {
			canvasINFOenemigo.SetActive (false);
		}

		//controlo tiempoHastaEmpezar activo
		//empieza a activar si el jugador toca el nro de shotpoint correspondiente
		if ((soyEnemigoDeShotpoint <= manejador_jugador_toon.shotpointActualJugad)&&(estoyActivo == false)) {
			//empiezo a medir tiempo hasta activar el enemigo
			//cuando mido el tiempo deseado lo activo
			if (contadorHastaEmpezar <= tiempoHastaEmpezar) {
				contadorHastaEmpezar += Time.deltaTime;
			} else {
				estoyActivo = true;
				//lo activo recien aqui
				anim.enabled =true;
			}
		}




		if ((estoyActivo == true)) {
			// While the level is lost, living and dying logic both pause, including the death
			// scream.
			if (vidasYpuntos.perdioNivel == false) {
				CharacterController charCont = (CharacterController)GetComponent(typeof(CharacterController));
				Vector3 forward = transform.TransformDirection(Vector3.forward);
				Vector3 right = transform.TransformDirection(Vector3.right);
				Vector3 up = transform.TransformDirection(Vector3.up);
				//---control de enemigo cuando esta vivo, empieza a controlar estado en espera y ataca

				if (!murio) {



					// The alarm shout plays once, the first frame after gritarAlgoEn seconds of
					// active time.
					if (tiempoTranscurrido <= gritarAlgoEn) {
						tiempoTranscurrido += Time.deltaTime;
					} else {
						if (!unicaVez11) {
							unicaVez11 = true;
							if (PlayerPrefs.GetString ("fxSound") == "SI") {
								GetComponent<AudioSource> ().PlayOneShot (gritoAlarma, 1); 
							}
						}
					}

					// Death is flagged here but handled on the next frame through the else branch
					// below.
					if (cantidadDeVida <= 0) {
						murio = true;
					}



					switch (estado_general) {
					case 1:
						//con este manejo puedo hacer que ante el disparo de jugador ataque, sea desde un 
						//punto especifico o un lugar determinado

						if (ataqueAlEscucharDisp == true) {
							// Reacts only to the first shot: unaVez22 stops a later shot from
							// resetting the run back to punto1Ataque.
							if (manejador_jugador_toon.avisoDispare == true) {

								if (ataqueDondeRecibeDisp == true) {
									//se prepara a disparar y nada mas
									estado_general = ATACA; //-------cambio estado general
									sub_estado = DISPARA;
								} else {
									//no empieza atacando hasta llegar al  punto de empieza disparar sino 
									//se queda quieto como si no haya escuchado nada
									if (unaVez22 == false) {
										unaVez22 = true;
										estado_general = ATACA; //-------cambio estado general
										sub_estado = CORRE;
										proximoPunto = punto1Ataque;
									}
								}
							}
						}

						//control de sub estado para estado de espera
						switch (sub_estado) {

						//camina hasta punto de guardia de circuito camina
						case 1:
							anim.SetBool ("caminando", true);
							// Turns toward the target and moves along the current facing, so it
							// curves toward the point instead of stepping straight onto it.
							transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), 3 * Time.deltaTime); 
							charCont.Move (up * -gravity * Time.deltaTime); 
							//moviendo slow hasta el punto
							charCont.Move (forward * 0.7f * Time.deltaTime); 
							break;

						case 2:
							//esta parado y espera junto a un guardia
							charCont.Move (up * -gravity * Time.deltaTime);
							anim.SetBool ("caminando", false);
							anim.SetBool ("corriendo", false);
							break;	
						}						
						break; //fin del estado 1

					case 2:
						//estado de ataq lo puede hacer porque esperando vio movimiento o disparo de jugador
						switch (sub_estado) {

						case 4:
							//apunta hacia el jugador y le dispara
							((RotationConstraint)GetComponent (typeof(RotationConstraint))).enabled=false;
			
							// Looked up by name every frame; a missing "ContenedorJUGADOR" object
							// would throw here.
							transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (GameObject.Find ("ContenedorJUGADOR").transform.position - transform.position), 4 * Time.deltaTime); 
			
							anim.SetBool ("corriendo", false);
							anim.SetBool ("caminando", false);
							anim.SetBool ("disparando", true);

							contTiempoEntreDisparos += Time.deltaTime;
							tiempoDisparando += Time.deltaTime;

							// Shots before tiempoHastaAcertarDisp only spark and sound; after that
							// each burst also spawns a real bullet.
							if (tiempoDisparando >= tiempoHastaAcertarDisp) {
								acertarDisparo = true;
							}

							//cuando ciertos segundos disparo
							if (contTiempoEntreDisparos >= tiempoEntreDisparos) {
								contTiempoEntreDisparos = 0;
								StartCoroutine (saleChispaYSonidoEn ());
								anim.SetTrigger ("disparoRafaga");
								if (acertarDisparo == true)
									StartCoroutine (saleDisparoEn ());
							}
							break;


						case 3:
							//region punto a punto estando corriendo hacia el jugador
							anim.SetBool ("disparando", false);
							anim.SetBool ("corriendo", true);
							anim.SetBool ("caminando", false);
							transform.rotation = Quaternion.Slerp (transform.rotation, Quaternion.LookRotation (proximoPunto.transform.position - transform.position), 4 * Time.deltaTime); 
							charCont.Move (up * -gravity * Time.deltaTime);
							//moviendo hacia el punto
							charCont.Move (forward * 3 * Time.deltaTime); 
							break;	

					}//fin switch substado dentro de estado 2	

					break; //fin deL ESTADO 2
			}// fin switch principal estados generales				
		} //blucle principal de control de enemigo vivo

			else if (muereUnaVez == false) { //if murio
				
					
					
					//gritos segun el tipo de enemigo
					if (PlayerPrefs.GetString("fxSound")=="SI") {
						// Values outside 0..5 play no scream, same as 0.
						switch (numeroGritoMuerte) {
						case 0:
							//sin sonido de muerte
							break;

						case 1:
							GetComponent<AudioSource>().PlayOneShot(gritoMurio, 1); 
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

					// Only counts the kill and gives the bonus if muerteActivada was set, which
					// activoMuerteEn does one second after it starts.
					if (muerteActivada == true) {
						vidasYpuntos.cantPresasAtrapadas++;							

						if (entregoPremioEspecial==true) {
							escudoPremioEspecial.SetActive (true);
							// Cumulative counter of special kills stored across sessions.
							PlayerPrefs.SetInt ("muerteEspecial", PlayerPrefs.GetInt ("muerteEspecial") + 1);
							StartCoroutine (apagarEscudo ());
							manejadorSonidosCamara.huboMuerteEspecial = true;
						}
					}

					animaMorir ();
					// Animator is disabled 3 s after death and the object destroyed 5 s later, so
					// the corpse lasts about 8 s.
					StartCoroutine (destruirEnemigo ());

				}
			}
		}
	}


	//control de disparo del pj
	public virtual void OnTriggerEnter(Collider collisionInfo) {
		if (collisionInfo.gameObject.tag == "balaJugador") {

			// The first shot that switches to running sets primeraVezRecibe, so later hits only
			// cost health.
			if (primeraVezRecibe == false) {

				if (ataqueDondeRecibeDisp == true) {
					//se prepara a disparar y nada mas
					estado_general = ATACA; //-------cambio estado general
					sub_estado = DISPARA;
				} else {
					//no empieza atacando hasta llegar al  punto de empieza disparar sino 
					//se queda quieto como si no haya escuchado nada
				
					if ((estoyEnPuntoFinalAtaque==false)&&(estado_general!=ATACA)) {
						primeraVezRecibe =true;
						estado_general = ATACA; //-------cambio estado general
						sub_estado = CORRE;	
						 StartCoroutine (irAproximoPuntoAtaq ());
					} 
				}

			}
			// Damage comes from the player's current bullet strength at the moment of impact.
			valorRestaBalazo = manejador_jugador_toon.fuerzaBalaJugador;
			cantidadDeVida -= valorRestaBalazo;
			tiempoMuestraBarra=1;
			valorBarraVida ();


			anim.SetTrigger("recibeDisparo");
			efectoSangrar ();

		}
		if (collisionInfo.gameObject.tag == "ondaExpansiva") {
			// An explosion costs a flat 50 health, with no bar update or bleeding.
			cantidadDeVida -= 50;
		}

		switch (estado_general) {	
		case 1:		
			//si es un punto de guardia lo controlo
			//el no detectar punto hace que siga al proximoPunto
			if (noDetectarPunto == false) {
				if (collisionInfo.gameObject.tag == "puntoDeGuardia") {
				
					estado_general = ESPERA;
					sub_estado = ESTA_PARADO;	
					StartCoroutine (irAproximoPunto ());

				}
			}
			break;

		case 2:
			if (noDetectarPunto == false) {
				if (collisionInfo.gameObject.tag == "puntoDeAtaque") {
				
					estado_general = ATACA;
					sub_estado = DISPARA;	
					 StartCoroutine (irAproximoPuntoAtaq ());	
				}

				if (collisionInfo.gameObject.tag == "puntoEmpiezaDisparar") {
					estoyEnPuntoFinalAtaque =true;
					estado_general = ATACA;
					sub_estado = DISPARA;	
				}
			}
			break;

		}


	}

	// ===> FUNCIONES

	public virtual void desactivoColliders() {
		Collider[] colliders = gameObject.GetComponentsInChildren<Collider>();
		foreach (Collider coll in colliders) {
			if (coll.gameObject != gameObject) {
				coll.enabled = false;
			}
		}

	}

	//control de la parte muerte
	public virtual void animaMorir() {
		Debug.Log ("ENTRE EN ANIMAR MORIR");
		// Five equal bands of 0.2; two of them fire "muereB", so that animation is twice as likely
		// and "muereD" is never used.
		float num = UnityEngine.Random.value;
		if (num < 0.2f)
			anim.SetTrigger ("muereA");
		if (num >= 0.2f && num < 0.4f)
			anim.SetTrigger ("muereB");
		if (num >= 0.4f && num < 0.6f)
			anim.SetTrigger("muereC");
		if (num >= 0.6f && num < 0.8f)
			anim.SetTrigger("muereB");
		if (num >= 0.8f)
			anim.SetTrigger("muereE");
	}

	//se activan los 3 sangradores creados en la estructura que posee 4 hijos
	public virtual void efectoSangrar() {
		((sangradorToon)GetComponentInChildren (typeof(sangradorToon))).sangrar = true;
		((sangradorToon2)GetComponentInChildren (typeof(sangradorToon2))).sangrar = true;
		((sangradorToon3)GetComponentInChildren (typeof(sangradorToon3))).sangrar = true;
	}

	//movimiento en camino de guardia
	public virtual IEnumerator irAproximoPunto() {
		// Cycles 1,2,3,1; reaching a guard point first waits and then sets the next destination.
		proxPunto++;
		if (proxPunto ==4)
			proxPunto = 1;

		if (proxPunto ==1) {			
			yield return new WaitForSeconds (esperaEnPunto1);
			// The wait can be interrupted: if the enemy started attacking meanwhile it does not go
			// back to patrol.
			if (estado_general ==ESPERA) {			
				noDetectarPunto=true;
				proximoPunto =punto1Guardia;
				estado_general = ESPERA;	
				sub_estado = CAMINA;	
				StartCoroutine (detectarPuntoEn(1.5f));
			}
		}

		if (proxPunto ==2) {
			yield return new WaitForSeconds (esperaEnPunto2);
			if (estado_general ==ESPERA) {	
				noDetectarPunto=true;
				proximoPunto =punto2Guardia;
				estado_general = ESPERA;	
				sub_estado = CAMINA;	
				StartCoroutine (detectarPuntoEn(1.5f));
			}
		}

		if (proxPunto ==3) {
			yield return new WaitForSeconds (esperaEnPunto3);
			if (estado_general ==ESPERA) {	
				noDetectarPunto=true;
				proximoPunto =punto3Guardia;
				estado_general = ESPERA;	
				sub_estado = CAMINA;
				StartCoroutine (detectarPuntoEn(1.5f));
			}
		}
	}

	public virtual IEnumerator detectarPuntoEn(float tiempo) {
		yield return new WaitForSeconds (tiempo);
		noDetectarPunto = false;
	}

	//movimiento en camino de ataque
	public virtual IEnumerator irAproximoPuntoAtaq() {
		// Alternates 1,2: arriving with 1 heads for punto2Ataque, with 2 heads back to
		// punto1Ataque.
		proxPuntAtaq++;
		if (proxPuntAtaq >= 3)
			proxPuntAtaq = 1;

		if (proxPuntAtaq ==1) {
			yield return new WaitForSeconds (esperaEnPtoAtaq1);			
			noDetectarPunto=true;
			proximoPunto =punto2Ataque;
			estado_general = ATACA;
			sub_estado = CORRE;
			StartCoroutine (detectarPuntoEn(1));
		}
		if (proxPuntAtaq ==2) {
			yield return new WaitForSeconds (esperaEnPtoAtaq2);
			noDetectarPunto=true;
			proximoPunto =punto1Ataque;
			estado_general = ATACA;
			sub_estado = CORRE;	
			StartCoroutine (detectarPuntoEn(1));
		}
	}

	//tiempo desde que apunta hasta que sale disparo
	public virtual IEnumerator saleDisparoEn() {
		// The bullet and the spark/sound share the same 0.3 s delay so they appear together.
		yield return new WaitForSeconds (0.3f);		
		GameObject newShot = (GameObject)Instantiate(balaEnemigo, transform.position, transform.rotation);
		newShot.name = "balaEnemigo";
	}

	public virtual IEnumerator saleChispaYSonidoEn() {
		yield return new WaitForSeconds (0.3f);
		if (PlayerPrefs.GetString("fxSound")=="SI") {
			GetComponent<AudioSource>().PlayOneShot(ruidoDisparo, 0.8f); 
		}
		((chispaDisparo)GetComponentInChildren (typeof(chispaDisparo))).chispazo =true;
		((generador_balas_erradas)GetComponentInChildren (typeof(generador_balas_erradas))).balaErrada =true;
	}



	public virtual void aumentarCantPresas() {
			vidasYpuntos.cantPresasAtrapadas++;
	}

	public virtual IEnumerator activoMuerteEn() {
		yield return new WaitForSeconds (1);
		muerteActivada =true;
	}

	public virtual void valorBarraVida() {
		// Ratio of remaining to initial health; 30 of 100 gives a bar width of 0.3, clamped so it
		// never goes below zero.
		tamanoBarra = ((float)cantidadDeVida * 1) / ((float)cantidadDeVidaInicial * 1);
		if (tamanoBarra <= 0)
			tamanoBarra = 0;

		barraVidaCanvas.transform.localScale = new Vector2 (tamanoBarra, 1);
	}

	public virtual IEnumerator apagarEscudo() {
		yield return new WaitForSeconds (2);
		escudoPremioEspecial.SetActive (false);
	}

	public virtual IEnumerator destruirEnemigo() {
		yield return new WaitForSeconds (3);
		anim.enabled=false;
		Destroy (gameObject, 5);
	}
}

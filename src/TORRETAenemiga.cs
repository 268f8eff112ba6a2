/*
 * A turret enemy that turns toward the scene object named "referenciaParaTorreta" once the
 * player's current shot point reaches soyDeZona, and fires balaTorreta when a forward raycast hits
 * a collider tagged "jugador" and the fire timer has run out. Player bullets entering its trigger
 * subtract the static bullet strength, show the health canvas for a second and spawn a spark;
 * "ondaExpansiva" triggers subtract 50. At zero health it marks itself dead, adds to
 * vidasYpuntos.cantPresasAtrapadas, swaps the intact model for the broken one and spawns an
 * explosion. Start must run first, because it records the starting health that the bar and
 * thresholds divide by.
 */
using UnityEngine;

[System.Serializable]
public class TORRETAenemiga : MonoBehaviour {

	[Header ("==SETEO DE TORRE==")]

	[Tooltip("cantidad de vida que quiero que tenga la torreta" +
		"")]
	public float cantidadDeVida;

	[Tooltip("caso especial en que el enemigo dispara bazooka")]

	public float tiempoEntreDisparos;

	[Tooltip("Velocidad para girar y apuntar al jugador  referencia> 0.1 muy lento ")]
	public float velocidadGiro;

	private bool torretaActivada;


	[Tooltip("aca el numero de shotpoint donde quiero que se active ")]
	public int soyDeZona;

	[Tooltip("si activo esto la torreta va a valer 3 enemigos, significa que puedo hacer que le vaya disparando en distintas sonas" +
		" al 30% va a aumentar la cantidad de enemigos muertos desp 60% de nuevo y al 100% nuevamente")]
	public bool valgoTresEnemigos;


	[Header ("===========================")]


	public GameObject balaTorreta;

	public GameObject explosion;

	private float contadorTiempo;

	public AudioClip sonidoDisparo;

	public bool murio;

	public float cantidadDeVidaInicial;

	public GameObject barraVidaCanvas;

	public GameObject canvasINFOenemigo;
	public float tamanoBarra;
	public float tiempoMuestraBarra;

	public GameObject torretaRota;

	public GameObject torretaBien;

	public float porcentajeDestruido;

	public bool unaVez33;
	public bool unaVez44;

	public GameObject chispa;

	public bool soyTanque;
	// Use this for initialization
	public virtual void Start () {
	
		// Saved once so later ratios compare the current health against the configured health.
		cantidadDeVidaInicial = cantidadDeVida;

	}
	
	// Update is called once per frame
	public virtual void Update () {
		if (valgoTresEnemigos) {

			porcentajeDestruido = cantidadDeVida / cantidadDeVidaInicial;

			// With 100 starting health, 55 left gives 0.55, which passes this check and adds one
			// count; dropping to 30 or below adds a second; the death check adds the third. The
			// unaVez flags keep each threshold from counting twice.
			if ( (!unaVez33) && (porcentajeDestruido <= 0.6f) ) { 
				
				unaVez33 = true;
				vidasYpuntos.cantPresasAtrapadas++;

			}

			if ( (!unaVez44) && (porcentajeDestruido <= 0.3f) )  { 

				unaVez44 = true;
				vidasYpuntos.cantPresasAtrapadas++;

			}
		}



		// Each hit sets this to 1, so the canvas stays up for about one second after the last hit.
		if (tiempoMuestraBarra >= 0) {

			tiempoMuestraBarra -= Time.deltaTime;
			canvasINFOenemigo.SetActive (true);

		} else {

			canvasINFOenemigo.SetActive (false);

		}



		//apunta a jugador
		if ((soyDeZona <= manejador_jugador_toon.shotpointActualJugad)
			&& (!vidasYpuntos.perdioNivel)&& (!murio)) {

			// The Slerp factor is a per-frame fraction, so at 0.1 and 60 fps the turret covers
			// about 0.17% of the remaining angle each frame. The reference object is looked up by
			// name every frame.
			transform.rotation = Quaternion.Slerp(transform.rotation, 
				Quaternion.LookRotation(GameObject.Find("referenciaParaTorreta").transform.position - transform.position),
				velocidadGiro * Time.deltaTime);

			RaycastHit  Impacto1 = new RaycastHit ();

			// Only the first collider within 150 units along the barrel counts, so cover in front
			// of the player blocks firing, and the timer keeps its value while the ray misses.
			if (Physics.Raycast(transform.position, transform.forward ,out Impacto1, 150)) {  

				if (Impacto1.collider.gameObject.tag == "jugador") {

					contadorTiempo += Time.deltaTime;

					if (contadorTiempo >= tiempoEntreDisparos) {

						// Resetting to 0 discards any overshoot, so shots come slightly slower
						// than tiempoEntreDisparos at low frame rates.
						contadorTiempo = 0;

						if (soyTanque) {

							GameObject newShotT = (GameObject)Instantiate (balaTorreta,
								new Vector3 (this.transform.position.x, this.transform.position.y,this.transform.position.z), 
								this.transform.rotation);
							
							newShotT.name = "balaTanque";
						}else{


							GameObject newShot = (GameObject)Instantiate (balaTorreta, this.transform.position, this.transform.rotation);
							newShot.name = "balaTorreta";
						
						}

						// Shot sound plays only when the saved "fxSound" setting is exactly "SI".
						if (PlayerPrefs.GetString ("fxSound") == "SI")
							GetComponent<AudioSource>().PlayOneShot (sonidoDisparo, 1);


						(GetComponentInChildren (typeof(generador_balas_erradas)) as generador_balas_erradas).balaErrada = true;
					}

				}

			}



		}


		// murio guards the death effects so they run once even though health stays at or below
		// zero on later frames.
		if (!murio) {
			if  (cantidadDeVida <=0 ) {

				murio = true;
				vidasYpuntos.cantPresasAtrapadas ++;
			

				torretaRota.SetActive (true);
				torretaBien.SetActive (false);

				GameObject newShot = (GameObject)Instantiate (explosion, this.transform.position, this.transform.rotation);
				newShot.name = "explosionTorre";


			}
		}


	}

	public virtual void OnTriggerEnter(Collider collisionInfo)
	{  
		if (collisionInfo.gameObject.tag == "balaJugador") { 

			cantidadDeVida -= manejador_jugador_toon.fuerzaBalaJugador;
			tiempoMuestraBarra = 1;
			valorBarraVida ();
			GameObject newShot = (GameObject)Instantiate (chispa, this.transform.position, this.transform.rotation);
			newShot.name = "chispa";

		}

		if (collisionInfo.gameObject.tag == "ondaExpansiva") { 

			cantidadDeVida -= 50;

		}

	}
	/// <summary>
	/// Disables every collider in the hierarchy except one on this object itself.
	/// </summary>
	public virtual void desactivoColliders(){




		foreach (Collider col in gameObject.GetComponentsInChildren<Collider>())
		{
			if(col.gameObject != gameObject){
				col.enabled = false;
			}
				
		}

	}

	public virtual void valorBarraVida(){

		// For example 30 of 100 gives 0.3; overkill damage would give a negative width, so it is
		// clamped to 0.
		tamanoBarra = (cantidadDeVida *1.0f) / (cantidadDeVidaInicial * 1.0f) ;

		if (tamanoBarra <= 0)
			tamanoBarra = 0;

		barraVidaCanvas.transform.localScale = new Vector2 (tamanoBarra, 1);

	}
}

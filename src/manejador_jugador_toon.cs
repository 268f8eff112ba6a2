/*
 * Runs a rail-style shooter player in Unity. The character runs toward a chain of eight shot
 * points, stops at those that require kills, and runs on once the shared capture count in
 * vidasYpuntos reaches the running total needed up to that point. Start loads the weapon and
 * consumables from PlayerPrefs, moves the shot points and the player onto named scene markers, and
 * can hold play behind a loading bar. Update refreshes the HUD, health bars and ammo, checks for
 * death, and drives estadoDeJugador with estado_general. Trigger hits change the state and the
 * next target, and button methods set flags that the shot-point state consumes.
 */
using System;
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[Serializable]
public class manejador_jugador_toon : MonoBehaviour
{
    //EN ESTA SECCION PONGO TODAS LAS VARIABLES EN POBLIC QUE PERO NO INFLUYEN EN OTRAS PORQUE SON ESTATICAS, SOLO PUBLIC SE VEN EN EL INSPECTOR
    //******************************************>
    [Header("static > jugadorMurio (bool)")]
    [Header("===>VARIABLES DE MANEJO")]
    [NonSerialized]
    public static bool jugadorMurio = false;
    /// <summary>
    /// State id compared against CORRIENDO, PUNTODEDISPARO and GANONIVEL. Start sets it to 10 when
    /// empezarDetenido is on; 10 matches no branch of estadoDeJugador, so the player stands idle
    /// until empezarAjugaren sets CORRIENDO.
    /// </summary>
    public int estado_general;
    public int sub_estado;
    /// <summary>
    /// Seconds accumulated since the last shot, compared with SetTiempoEntredisparos. Setting it to
    /// SetTiempoEntredisparos + 0.5 makes the next shot ready on the first frame the fire button is
    /// held.
    /// </summary>
    public float tiempoEntreDisparos;
    public GameObject camara;
    //******************************************>
    [Header("===> ESTADOS GENERALES JUGADOR")]
    public int CORRIENDO;
    public int PUNTODEDISPARO;
    public int GANONIVEL;

    //******************************************>
    [Header("===> SUB ESTADOS JUGADOR")]
    [Header("=> de CORRE")]
    public int porAhoraNada;
    [Header("=> de PUNTODEATAQUE")]
    public int IDLE;
    public int APUNTANDO;

    //******************************************>
    [Header("=== MOVIMIENTOS PUNTOS JUGAD")]

    public GameObject shotPoint1;
    public GameObject shotPoint2;
    public GameObject shotPoint3;
    public GameObject shotPoint4;
    public GameObject shotPoint5;
    public GameObject shotPoint6;
    public GameObject shotPoint7;
    public GameObject shotPoint8;
    /// <summary>
    /// The target the runner turns toward while in CORRIENDO. Each shot-point trigger moves it to
    /// the following point, and point 8 wraps back to shotPoint1.
    /// </summary>
    public GameObject proximoPunto;
    [Tooltip("este valor me va a dar la cantidad de tiros entre reload y reload")]
    [Header("=== SETEO JUGADOR=======<<<======<<<<<")]
    public int cantBalasCargador = 0;
    [Tooltip("para aumentar o disminuir la velocidad que corre el jugador (estaba en 4)")]
    public float valocidadCorre = 0;
    [Tooltip("para setear el tiempo entre disparo y disparo (esto debe ser modificado desp por cada arma)")]
    public float SetTiempoEntredisparos = 0;
    [Tooltip("hace que la escena empiece detenida")]
    public bool empezarDetenido = false;
    [Tooltip("tiempo que esta todo detenido antes de empezar a jugar nivel (barra de carga)")]
    public float tiempoHastaEmpezar = 0;
    [Tooltip("define la vida que va a tener el jugador, despues este valor hay que tomarlo de un codigo comun")]
    public float vidaJugador = 0;
    [Tooltip("esto se activa si quiero disparar una escena final cuando el jugador gana el nivel (ejemplo helicoptero despega)")]
    public bool disparoEscenaAlFinal = false;
    [Tooltip("si quiero que el jugador diga algo cuando arranca nivel, 0 > no dice nada")]
    public int gritoInicioNum = 0;
    public int cantidadDeBotiquines = 0;
    public int cantidadDeBombardeos = 0;
    public int cantidadDeGranadas = 0;
    /// <summary>
    /// Zoom endpoints for the sniper field of view, computed as valorMenorZoom + (valorMayorZoom -
    /// valorMenorZoom) * scrollbar value. For example, with 10 and 30 and a scrollbar at 0.5 the
    /// camera gets 20.
    /// </summary>
    public float valorMayorZoom = 0;
    public float valorMenorZoom = 0;

    //******************************************>
    [Header("=== CANVAS JUGADOR=========")]
    public GameObject canvasApuntando;
    public GameObject canvasGeneral;
    public GameObject canvasIniciando;
    public GameObject canvasBotiquinAplicado;
    public Text textoCantBalas;
    public GameObject canvasFrancotirador;
    public Text textoTiempDisp;
    public Text textoPowerBala;
    public Text textCantPresasParcial;
    /// <summary>
    /// Hidden by deshabBotonera for the length of a reload and shown again afterwards.
    /// </summary>
    public GameObject botonDispararCanvas;

    //******************************************>
    [Header("=== character controller")]
    public float gravity = 0;
    public float walkSpeed = 0;
    public float esperaXpunto = 0;
    public Animator anim;
    public Animator animCamara;
    public CharacterController charCont;
    /// <summary>
    /// Request flag. It is consumed only in the PUNTODEDISPARO branch, which clears it and fires
    /// the reload trigger once.
    /// </summary>
    public bool recargar = false;
    /// <summary>
    /// Set by tirarGranadaYa. It is acted on only while the player stands at a shot point; while
    /// running it stays pending until the next stop.
    /// </summary>
    public bool tirarGranada = false;
    public bool recibiDisparo = false;
    /// <summary>
    /// buscoProximoPunto returns shotPoint1 only when this is 0.
    /// </summary>
    public int contadorShotPoint = 0;
    public bool cambioArma = false;
    /// <summary>
    /// Footstep timer. While running, every 0.4 seconds it wraps to 0 and raises
    /// manejadorSonidosCamara.huboPaso.
    /// </summary>
    public float tiempoEntrePasos = 0;
    /// <summary>
    /// actulizarDatosArma sets this true only for ssg3000 and svd. It turns on the scope canvas and
    /// the scrollbar zoom at shot points.
    /// </summary>
    public bool soyRifleFrancotirador = false;
    //*********************************************************<

    //P O N E R     T O D AS     L A S     A R M A S    A Q U I <
    //---------------- A RMA S------------------------------->
    //--------------------------------------------------------<


    [Header("=== ARMAS")]
    public GameObject aksu;
    public GameObject mac10;
    public GameObject mp5k;
    public GameObject fal;
    public GameObject glock;
    public GameObject g36;
    public GameObject pkm;
    public GameObject spas;
    public GameObject knife;
    public GameObject ssg3000;
    public GameObject svd;
    public GameObject uzi;
    public GameObject ak47;
    public GameObject deserteagle;
    public GameObject rpg;

    /// <summary>
    /// Slot-one button icons, one per weapon (there is no knife entry). activoBotonRanura1 hides
    /// all of them and shows the one named by the armaRanura1 pref.
    /// </summary>
    public GameObject akasuBotonR1;
    public GameObject falBotonR1;
    public GameObject spasBotonR1;
    public GameObject mac10BotonR1;
    public GameObject g36BotonR1;
    public GameObject glockBotonR1;
    public GameObject mp5kBotonR1;
    public GameObject ak47BotonR1;
    public GameObject uziBotonR1;
    public GameObject deserteagleBotonR1;
    public GameObject ssg3000BotonR1;
    public GameObject svdBotonR1;
    public GameObject rpgBotonR1;
    public GameObject pkmBotonR1;

    /// <summary>
    /// Slot-two icons. activoBotonRanura1 only switches the matching one on and does not hide the
    /// others first, so the rest keep whatever active state they have in the scene.
    /// </summary>
    public GameObject akasuBotonR2;
    public GameObject falBotonR2;
    public GameObject spasBotonR2;
    public GameObject mac10BotonR2;
    public GameObject g36BotonR2;
    public GameObject glockBotonR2;
    public GameObject mp5kBotonR2;
    public GameObject ak47BotonR2;
    public GameObject uziBotonR2;
    public GameObject deserteagleBotonR2;
    public GameObject ssg3000BotonR2;
    public GameObject svdBotonR2;
    public GameObject rpgBotonR2;
    public GameObject pkmBotonR2;

    /// <summary>
    /// Switched off and back on to restart the hit effect on each hit, and switched off on arrival
    /// at shot points.
    /// </summary>
    public GameObject canvasSangre;
    /// <summary>
    /// Trailing health value drawn on the second bar. It falls at 18 per second and rises at 1 per
    /// second toward vidaJugador, so recent damage shows as a shrinking band.
    /// </summary>
    public float refVidaAnterior = 0;
    /// <summary>
    /// Prefab instantiated at (1000, 1000, 1000) when the end trigger is reached and
    /// disparoEscenaAlFinal is on.
    /// </summary>
    public GameObject escena_final_nivel;

    //DECLARO ACA PARA NO INSTANCIAR API TAMBIEM
    public int numNesMuertosPunto1 = 0;
    public int numNesMuertosPunto2 = 0;
    public int numNesMuertosPunto3 = 0;
    public int numNesMuertosPunto4 = 0;
    public int numNesMuertosPunto5 = 0;
    public int numNesMuertosPunto6 = 0;
    public int numNesMuertosPunto7 = 0;
    public int numNesMuertosPunto8 = 0;

    /// <summary>
    /// One-shot latches, all set true in Start. decidoCambioPunto clears each one when it releases
    /// the runner from that point, so the voice cue and release happen once even though the
    /// coroutine is started every frame.
    /// </summary>
    public bool unaVezPto1 = false;
    public bool unaVezPto2 = false;
    public bool unaVezPto3 = false;
    public bool unaVezPto4 = false;
    public bool unaVezPto5 = false;
    public bool unaVezPto6 = false;
    public bool unaVezPto7 = false;
    public bool unaVezPto8 = false;

	/// <summary>
	/// Set on the first entry into each shot-point trigger, so touching the same trigger again does
	/// nothing.
	/// </summary>
	public bool punto1 = false;
	public bool punto2 = false;
	public bool punto3 = false;
	public bool punto4 = false;
	public bool punto5 = false;
	public bool punto6 = false;
	public bool punto7 = false;
    public bool punto8 = false;
    [System.NonSerialized]
    public static bool avisoDispare = false;
    public GameObject barraVida;
    public GameObject barraVidaRefAnterior;
    /// <summary>
    /// Latch that makes the death sequence in Update run only once.
    /// </summary>
    public bool unaVezMuere = false;
    public GameObject canvasMuerto;
    public AudioClip grito_inicio_01;
    [System.NonSerialized]
    public static int shotpointActualJugad = 0;
    [System.NonSerialized]
    public static bool llegueFinNivel = false;
    public GameObject sonidosCamara;
    public Text textoNumGranadas;
    public Text textoNumBotiquin;
    public Text textoNumBombardeo;
    public Text textoNumMolotov;
    public int cantidadDeMolotov = 0;
    /// <summary>
    /// Its x scale goes from 0 to about 1 over tiempoHastaEmpezar seconds.
    /// </summary>
    public GameObject barraCargaNivel = null;
    public float contSegundos = 0;
    public string testigoArmaRanura1;
    public bool tirarMolotov = false;
    /// <summary>
    /// Shared cooldown gate for molotov, grenade and medkit. Using any one of them closes it for 3
    /// seconds through vuelvoAactivar.
    /// </summary>
    public bool activoTirar = false;
    /// <summary>
    /// True while the fire button is held. The shot-point state calls disparoSimple on every frame
    /// this stays true.
    /// </summary>
    public bool botonFireApretado = false;
    /// <summary>
    /// Guard that lets only one preparoDisparoProx wait run at a time, because
    /// botonFireNoPresionado starts it on every running frame.
    /// </summary>
    public bool actAux = false;
    public int balasQueQuedan = 0;
    public Animator animMira;
    [System.NonSerialized]
    public static bool estaCorriendo = false;
    [System.NonSerialized]
    public static int fuerzaBalaJugador = 0;

    public bool haciendoReload = false;

    /// <summary>
    /// Guard for desacrivarAnimCamara so the 1.5 second disable is scheduled once;
    /// activarAnimCamara clears it.
    /// </summary>
    public bool activoTemp = false;
    public Scrollbar scrollBarZoom;
    /// <summary>
    /// Holds "ssg3000", "svd" or an empty string. It is used to show the rifle model again while
    /// running and after a release.
    /// </summary>
    public string rifleFrancotirador;
    public bool unaVez77 = false;
    public AudioClip sonidoGodDammit;
    public AudioClip sonidoNotAgain;
    /// <summary>
    /// Reload voice counter that cycles 1, 2, 3 in hablarReload.
    /// </summary>
    public int contadorReload = 0;
    /// <summary>
    /// Unity creates the component through this constructor, and serialized scene data can then
    /// overwrite these defaults.
    /// </summary>
    public manejador_jugador_toon()
    {
        CORRIENDO = 1;
        PUNTODEDISPARO = 2;
        GANONIVEL = 3;
        APUNTANDO = 1;
        gravity = 1;
    }
    /// <summary>
    /// Initialisation runs in a fixed order: weapon stats first, so the magazine copy below has a
    /// size to copy; then the scene markers; then the latches and the first target. It finishes by
    /// clearing the static death flag left from an earlier level.
    /// </summary>
    public void Start()
    {
        // Sets the zoom scrollbar before any field of view is computed from its value.
        scrollBarZoom.value = 14;
        // Runs right away so cantBalasCargador is filled for the copy below. cambiarElArma only
        // swaps the model after 0.25 seconds and calls actulizarDatosArma again at that point.
        actulizarDatosArma(PlayerPrefs.GetString("armaRanura1"));
        cambiarElArma(PlayerPrefs.GetString("armaRanura1"));
        balasQueQuedan = cantBalasCargador;
        botonFireApretado = false;
        activoTirar = true;
        shotpointActualJugad = 0;
        // Consumable counts come from PlayerPrefs and are written back on every use, so they carry
        // over between levels. A missing key reads as 0.
        cantidadDeBotiquines = PlayerPrefs.GetInt("cantidad_botiquin");
        cantidadDeBombardeos = PlayerPrefs.GetInt("cantidad_bombardeo");
        cantidadDeGranadas = PlayerPrefs.GetInt("cantidad_granadas");
        cantidadDeMolotov = PlayerPrefs.GetInt("cantidad_molotov");
        // Without empezarDetenido, estado_general keeps its serialized value and the slot buttons
        // are not arranged here.
        if (empezarDetenido)
        {
            canvasIniciando.SetActive(true);
            estado_general = 10;
            StartCoroutine(empezarAjugaren());
            
            activoBotonRanura1();
        }
        llegueFinNivel = false;

        // The trailing bar starts equal to health so no damage band shows at the start.
        refVidaAnterior = vidaJugador;
        avisoDispare = false;


       
         acomodoPuntosDisparo();
        
		
        
         canvasApuntando.SetActive(false);		
		unaVezPto1 = true;
        unaVezPto2 = true;
        unaVezPto3 = true;
        unaVezPto5 = true;
        unaVezPto4 = true;
        unaVezPto6 = true;
        unaVezPto7 = true;
        unaVezPto8 = true;
        contadorShotPoint = 0;
        // contadorShotPoint was just set to 0, so this returns shotPoint1.
        proximoPunto = buscoProximoPunto();
        jugadorMurio = false;

    }
    /// <summary>
    /// Every frame, in this order: HUD text, the loading bar, health, the death check, ammo, and
    /// then either the movement state machine or the one-time death sequence.
    /// </summary>
    public void Update()
    {
        textoCantBalas.text = balasQueQuedan.ToString();
        textoTiempDisp.text = SetTiempoEntredisparos.ToString();
        textoPowerBala.text = fuerzaBalaJugador.ToString();
        textCantPresasParcial.text = vidasYpuntos.cantPresasAtrapadas.ToString();
        // Fills the loading bar. For example, with tiempoHastaEmpezar at 3, after 1.5 seconds the
        // scale is 0.5. Updates stop once contSegundos passes the limit, so the last frame can
        // leave the bar slightly over 1.
        if (contSegundos <= tiempoHastaEmpezar)
        {
            contSegundos += Time.deltaTime;
            barraCargaNivel.transform.localScale = new Vector2(contSegundos/tiempoHastaEmpezar , 1);

        }
        textoNumGranadas.text = cantidadDeGranadas.ToString();
        textoNumBotiquin.text = cantidadDeBotiquines.ToString();
        textoNumBombardeo.text = cantidadDeBombardeos.ToString();
        textoNumMolotov.text = cantidadDeMolotov.ToString();
         // Health is clamped before the death check tests for 0 or below, and an empty magazine is
         // refilled before the state machine can fire again.
         manejaBarraVida();
        decidoSiMurio();
        chequeoCantBalas();
            if (!jugadorMurio)
            {
                // A new decidoCambioPunto coroutine starts every living frame, and each one reads
                // the kill counts at that moment. The unaVezPto latches keep these overlapping
                // runs from repeating a release.
                StartCoroutine(decidoCambioPunto());
                estadoDeJugador(estado_general,sub_estado);
            }
            
            else
            {
                // Runs once: hides the aim canvas, picks "muereA" or "muereC" with equal odds from
                // Random.value, and two seconds later sets vidasYpuntos.perdioNivel.
                if (!unaVezMuere)
                {
                    unaVezMuere = true;
					canvasApuntando.SetActive (false);
                    float ramdomAux = 0;
                    ramdomAux = UnityEngine.Random.value;
                    if (ramdomAux >= 0.5f)
                    {
                        anim.SetTrigger("muereA");
                    }
                    else
                    {
                        anim.SetTrigger("muereC");
                    }
                    StartCoroutine(perderEn(2));


                }

            }

        //agrego para que deje de decir cosas y se trabe al llegar a fin nivel (por las dudas)
        if (llegueFinNivel) {
            // Stays hidden every frame after the end trigger.
            canvasGeneral.SetActive(false);
        }
          
        
        
    }
    //GENERAL FUNCTIONS
    public void estadoDeJugador(int estado,int sub_estado)
    {
        ////NEW CHAR FUNTIONS////>
        CharacterController controller = (CharacterController)GetComponent(typeof(CharacterController));
        // Local axes of the player. Running moves along forward, and gravity pushes along negative
        // up.
        Vector3 forward = transform.TransformDirection(Vector3.forward);
        Vector3 right = (transform.TransformDirection(Vector3.right));
        Vector3 up = (transform.TransformDirection(Vector3.up));

        ////END NEW CHAR FUNTIONS////>	
        //ESTADO JUGADOR=============CORRIENDO
        if (estado == CORRIENDO)
        {
                // Running shows the sniper rifle model again, since the shot-point branch hides it
                // while the scope is up.
                if(soyRifleFrancotirador){
                    if(rifleFrancotirador == "ssg3000") ssg3000.SetActive(true);
                    if(rifleFrancotirador == "svd") svd.SetActive(true);
                }
                estaCorriendo = true;
                // Called every running frame: it drops the held fire state, and its
                // preparoDisparoProx call is kept to one at a time by actAux.
                botonFireNoPresionado();
                animCamara.SetBool("alejaCorriendo",true);
                tiempoEntrePasos+=Time.deltaTime;
                if (tiempoEntrePasos >0.4f) {
                    tiempoEntrePasos = 0;
                    manejadorSonidosCamara.huboPaso=true;
                }
                anim.SetBool("corriendo", true);               
                // Slerp with t = 2 * deltaTime eases toward the target point; at 60 fps each frame
                // closes about 3.3% of the remaining angle, so the turn slows as it lines up.
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(proximoPunto.transform.position - transform.position), (2 * Time.deltaTime));
                // Gravity moves the player down by gravity * deltaTime, and a second Move carries
                // it forward at valocidadCorre.
                controller.Move(up * -gravity * Time.deltaTime);
                controller.Move(forward * 1 * valocidadCorre * Time.deltaTime);
        }
        //ESTADO JUGADOR=============PUNTODEDISPARO
        else if (estado == PUNTODEDISPARO)
        {
                estaCorriendo = false;
                animCamara.SetBool("alejaCorriendo",false);
                anim.SetBool("corriendo", false); 
                controller.Move(up * -gravity * Time.deltaTime);
                controller.Move(forward * 0 * Time.deltaTime);
                //codigo vario de estado de jug
                if (recargar)
                {
                    recargar = false;
                    anim.SetTrigger("reload");
                }
                // Grenade and molotov play the same "tiroGranada" animation; only the static flag
                // raised on arrojadorGranada differs.
                if (tirarGranada)
                {
                    tirarGranada = false;
                    anim.SetTrigger("tiroGranada");
                    arrojadorGranada.arrojarGranada = true;

                }
                //molo
                if (tirarMolotov)
                {
                    tirarMolotov = false;
                    anim.SetTrigger("tiroGranada");
                    arrojadorGranada.arrojarMolotov = true;

                }
				// With a sniper rifle the model is hidden and the field of view is recomputed
				// every frame, so moving the scrollbar zooms live.
				if(soyRifleFrancotirador){
					ssg3000.SetActive(false);
					svd.SetActive(false);
					camara.GetComponent<Camera>().fieldOfView = (valorMenorZoom + ((valorMayorZoom-valorMenorZoom)*scrollBarZoom.value));
					canvasFrancotirador.SetActive(true);

				}else{
					canvasFrancotirador.SetActive(false);
				}
                // A held button tries to fire every frame, and disparoSimple's own timer limits
                // the actual rate.
                if (botonFireApretado)
                {
                    disparoSimple();
                }
        }
        //ESTADO JUGADOR=============GANONIVEL
        else if (estado == GANONIVEL)
        {
                anim.SetBool("terminoNivel", true);
        }

    }
    /// <summary>
    /// Returns shotPoint1 when contadorShotPoint is 0 and null for any other value.
    /// </summary>
    public GameObject buscoProximoPunto()
    {

        if (contadorShotPoint == 0)
        {
            return shotPoint1;

        }
        
        return null;
        

    }
    /// <summary>
    /// Handles damage from enemy projectiles and explosions, each shot-point trigger on first
    /// entry, and the end-of-level trigger.
    /// </summary>
    public void OnTriggerEnter(Collider collisionInfo)
    {
        // An enemy bullet takes 10 health, restarts the blood canvas, raises the hit sound flag
        // and tells the sangradorToon on this object or a child to bleed. The cast expects such a
        // component to be present.
        if (collisionInfo.gameObject.tag == "balaEnemigo")
        {
            // Starting from 100, ten bullet hits reach 0, and the next Update's decidoSiMurio
            // marks the player dead.
            vidaJugador-=10;
            
            anim.SetTrigger("recibiDisparo");
            canvasSangre.SetActive(false);
            efectoRecibeDispCanvas();
                manejadorSonidosCamara.recibioDisparo=true;
            ((sangradorToon)GetComponentInChildren(typeof(sangradorToon))).sangrar=true;


        }
        if (collisionInfo.gameObject.tag == "EXPLOmisil")
        {
            // An explosion takes 70, so two of them from full health go past 0; manejaBarraVida
            // then clamps the value to 0.
            vidaJugador -= 70;
            anim.SetTrigger("recibiDisparo");
            canvasSangre.SetActive(false);
            efectoRecibeDispCanvas();
                manejadorSonidosCamara.recibioDisparo=true;
            ((sangradorToon)GetComponentInChildren(typeof(sangradorToon))).sangrar = true;


        }


        
            
             

        // Shared pattern for all eight points: clear any pending hit animation, hide blood, start
        // the camera-animator shutdown for sniper rifles, show the aim canvas and record the
        // index. The player stops only when that point requires kills, otherwise it keeps running;
        // the next target is set either way.
        if (punto1 == false && collisionInfo.gameObject.tag == "puntoSHOTPOINT1")
        {
            anim.ResetTrigger("recibiDisparo");
            canvasSangre.SetActive(false);
			if(soyRifleFrancotirador) StartCoroutine (desacrivarAnimCamara ());
            canvasApuntando.SetActive (true);
            shotpointActualJugad = 1;
            
            if (numNesMuertosPunto1 != 0)
            {
                estado_general = PUNTODEDISPARO;

            }
            proximoPunto = shotPoint2;
            punto1 = true;
            
            
        }
        if (punto2 == false && collisionInfo.gameObject.tag == "puntoSHOTPOINT2")
        {
            anim.ResetTrigger("recibiDisparo");
            canvasSangre.SetActive(false);
			if(soyRifleFrancotirador) StartCoroutine (desacrivarAnimCamara ());
            shotpointActualJugad = 2;
            canvasApuntando.SetActive (true);
            if (numNesMuertosPunto2 != 0)
            {
                estado_general = PUNTODEDISPARO;

            }
            proximoPunto = shotPoint3;
            punto2 = true;
        }
        if (punto3 == false && collisionInfo.gameObject.tag == "puntoSHOTPOINT3")
        {
            anim.ResetTrigger("recibiDisparo");
            canvasSangre.SetActive(false);
			if(soyRifleFrancotirador) StartCoroutine (desacrivarAnimCamara ());
            shotpointActualJugad = 3;
            canvasApuntando.SetActive (true);
            if (numNesMuertosPunto3 != 0)
            {
                estado_general = PUNTODEDISPARO;

            }
            proximoPunto = shotPoint4;
            punto3 = true;
        }
        if (punto4 == false && collisionInfo.gameObject.tag == "puntoSHOTPOINT4")
        {
            anim.ResetTrigger("recibiDisparo");
            canvasSangre.SetActive(false);
			if(soyRifleFrancotirador) StartCoroutine (desacrivarAnimCamara ());
            shotpointActualJugad = 4;
            canvasApuntando.SetActive (true);
            if (numNesMuertosPunto4 != 0)
            {
                estado_general = PUNTODEDISPARO;

            }
            proximoPunto = shotPoint5;
            punto4 = true;
        }
        if (punto5 == false && collisionInfo.gameObject.tag == "puntoSHOTPOINT5")
        {
            anim.ResetTrigger("recibiDisparo");
            canvasSangre.SetActive(false);
			if(soyRifleFrancotirador) StartCoroutine (desacrivarAnimCamara ());
            shotpointActualJugad = 5;
            canvasApuntando.SetActive (true);
            if (numNesMuertosPunto5 != 0)
            {
                estado_general = PUNTODEDISPARO;

            }
            proximoPunto = shotPoint6;
            punto5 = true;
        }
        if (punto6 == false && collisionInfo.gameObject.tag == "puntoSHOTPOINT6")
        {
            anim.ResetTrigger("recibiDisparo");
            canvasSangre.SetActive(false);
			if(soyRifleFrancotirador) StartCoroutine (desacrivarAnimCamara ());
            shotpointActualJugad = 6;
            canvasApuntando.SetActive (true);
            if (numNesMuertosPunto6 != 0)
            {
                estado_general = PUNTODEDISPARO;

            }
            proximoPunto = shotPoint7;
            punto6 = true;
        }
        if (punto7 == false && collisionInfo.gameObject.tag == "puntoSHOTPOINT7")
        {
            anim.ResetTrigger("recibiDisparo");
            canvasSangre.SetActive(false);
			if(soyRifleFrancotirador) StartCoroutine (desacrivarAnimCamara ());
            shotpointActualJugad = 7;
            canvasApuntando.SetActive (true);
            if (numNesMuertosPunto7 != 0)
            {
                estado_general = PUNTODEDISPARO;

            }
            proximoPunto = shotPoint8;
            punto7 = true;
        }
        if (punto8 == false && collisionInfo.gameObject.tag == "puntoSHOTPOINT8")
        {
            anim.ResetTrigger("recibiDisparo");
            canvasSangre.SetActive(false);
			if(soyRifleFrancotirador) StartCoroutine (desacrivarAnimCamara ());
            shotpointActualJugad = 8;
            canvasApuntando.SetActive (true);
            if (numNesMuertosPunto8 != 0)
            {
                estado_general = PUNTODEDISPARO;

            }
            // The last point sends the runner back toward shotPoint1.
            proximoPunto = shotPoint1;
            punto8 = true;

        }
        // End of level: switches to GANONIVEL. With an end scene, the prefab is spawned far away,
        // renamed, and the win flag is set two seconds later; otherwise the win flag is set
        // immediately.
        if (collisionInfo.gameObject.tag == "puntoFinalNivel")
        {
            anim.ResetTrigger("recibiDisparo");
            canvasSangre.SetActive(false);
            estado_general = GANONIVEL;
            
            if (disparoEscenaAlFinal)
            {
                GameObject auxPREFAB;
                Vector3 posAux = new Vector3(1000, 1000, 1000);
                auxPREFAB = (GameObject)Instantiate(escena_final_nivel, posAux, transform.rotation);
                auxPREFAB.name = "balaEnemigo";
                llegueFinNivel = true;
                StartCoroutine(esperarYganar());
            }
            else
            {
                llegueFinNivel = true;
                vidasYpuntos.ganoNivel = true;
            }



        }

    }
	/// <summary>
	/// Releases the runner from each shot point once vidasYpuntos.cantPresasAtrapadas reaches the
	/// sum of required kills for that point and all earlier points. Each release clears its latch,
	/// raises a voice cue, turns the camera animator back on, waits one second, hides the aim
	/// canvas and returns to CORRIENDO.
	/// </summary>
	public IEnumerator decidoCambioPunto ()
	{
        //SI EL SHOTPOINT ES CERO, YO CHEQUEO EL NUMERO DE NES MUERTOS PARA SALTAR O NO
        //ACUMULANDO LOS MUERTOS
        int muertesNesPto1 = 0;
        int muertesNesPto2 = 0;
        int muertesNesPto3 = 0;
        int muertesNesPto4 = 0;
        int muertesNesPto5 = 0;
        int muertesNesPto6 = 0;
        int muertesNesPto7 = 0;
        int muertesNesPto8 = 0;
        // Cumulative thresholds. For example, with 3, 2, 0 and 4 kills at points 1 to 4 the
        // thresholds are 3, 5, 5 and 9: three captures free point 1, five free point 2, point 3 is
        // skipped because it needs 0, and nine free point 4.
        muertesNesPto1 = numNesMuertosPunto1;
        muertesNesPto2 = numNesMuertosPunto2 + numNesMuertosPunto1;
        muertesNesPto3 = numNesMuertosPunto3 + numNesMuertosPunto2 + numNesMuertosPunto1;
        muertesNesPto4 = numNesMuertosPunto4 + numNesMuertosPunto3 + numNesMuertosPunto2 + numNesMuertosPunto1;
        muertesNesPto5 = numNesMuertosPunto5 + numNesMuertosPunto4 + numNesMuertosPunto3 + numNesMuertosPunto2 + numNesMuertosPunto1;
        muertesNesPto6 = numNesMuertosPunto6 + numNesMuertosPunto5 + numNesMuertosPunto4 + numNesMuertosPunto3 + numNesMuertosPunto2 + numNesMuertosPunto1;
        muertesNesPto7 = numNesMuertosPunto7 + numNesMuertosPunto6 + numNesMuertosPunto5 + numNesMuertosPunto4 + numNesMuertosPunto3 + numNesMuertosPunto2 + numNesMuertosPunto1;
        muertesNesPto8 = numNesMuertosPunto8 + numNesMuertosPunto7 + numNesMuertosPunto6 + numNesMuertosPunto5 + numNesMuertosPunto4 + numNesMuertosPunto3 + numNesMuertosPunto2 + numNesMuertosPunto1;
        // Unlike the later points, the outer test here does not require a non-zero count, so the
        // inner check covers the case where point 1 needs no kills.
        if ((vidasYpuntos.cantPresasAtrapadas) >= muertesNesPto1 )
        {
            if (unaVezPto1)
            {
                //si no ahi ningun nes que matar en este punto, no tengo que entrar aca
                if (numNesMuertosPunto1 !=0 )
                {
                    unaVezPto1 = false;
                    manejadorSonidosCamara.decirGoGoGo = true;
                    activarAnimCamara();
                    
                    // While this instance waits for the second, its later blocks do not run. They
                    // are checked only after the release of this point has finished.
                    yield return new WaitForSeconds(1);

                    canvasApuntando.SetActive (false);
                    estado_general = CORRIENDO;//aca lo dejo correr entonces ya puedo desactivar el canvas
                   //con el if de abajo ya me aseguro que quede todo OKE :D
                }
                
                
            }
            // For a point that needs no kills, the trigger still showed the aim canvas; once the
            // runner is moving it is hidden here.
            if (estado_general == CORRIENDO && numNesMuertosPunto1 == 0 ) canvasApuntando.SetActive(false);
            
        }
        ////////////////////
        if ((vidasYpuntos.cantPresasAtrapadas) >= muertesNesPto2 && numNesMuertosPunto2 !=0)
        {
            if (unaVezPto2 )
            {
                    unaVezPto2 = false;
                    manejadorSonidosCamara.decirNextPoint = true;
                    activarAnimCamara();
                    yield return new WaitForSeconds(1);

                    canvasApuntando.SetActive (false);
                    estado_general = CORRIENDO;
                
                
                
            }
            if (estado_general == CORRIENDO && numNesMuertosPunto2 == 0 ) canvasApuntando.SetActive(false);
        }
         if ((vidasYpuntos.cantPresasAtrapadas) >= muertesNesPto3 && numNesMuertosPunto3 !=0)
        {
            
            if (unaVezPto3)
            {
                unaVezPto3 = false;
                manejadorSonidosCamara.decirAdvanceNow = true;
                activarAnimCamara();
               yield return new WaitForSeconds(1);

                canvasApuntando.SetActive (false);
                estado_general = CORRIENDO;
                
                
            }
            if (estado_general == CORRIENDO && numNesMuertosPunto3 == 0 ) canvasApuntando.SetActive(false);
        }
        if ((vidasYpuntos.cantPresasAtrapadas) >= muertesNesPto4  && numNesMuertosPunto4 !=0)
        {
            
            if (unaVezPto4)
            {
                unaVezPto4 = false;
                manejadorSonidosCamara.decirGoGoGo = true;
                activarAnimCamara();
                yield return new WaitForSeconds(1);

                canvasApuntando.SetActive (false);
                estado_general = CORRIENDO;
                
                
            }
            if (estado_general == CORRIENDO && numNesMuertosPunto4 == 0 ) canvasApuntando.SetActive(false);
        }
        if ((vidasYpuntos.cantPresasAtrapadas) >= muertesNesPto5  && numNesMuertosPunto5 !=0)
        {
            
            if (unaVezPto5)
            {
                unaVezPto5 = false;
                manejadorSonidosCamara.decirNextPoint = true;
                activarAnimCamara();
                yield return new WaitForSeconds(1);

                canvasApuntando.SetActive (false);
                estado_general = CORRIENDO;
                
                
            }
            if (estado_general == CORRIENDO && numNesMuertosPunto5 == 0 ) canvasApuntando.SetActive(false);
        }
        if ((vidasYpuntos.cantPresasAtrapadas) >= muertesNesPto6  && numNesMuertosPunto6 !=0)
        {
            
            if (unaVezPto6)
            {
                unaVezPto6 = false;
                manejadorSonidosCamara.decirNextPoint = true;
                activarAnimCamara();
                yield return new WaitForSeconds(1);

                canvasApuntando.SetActive (false);
                estado_general = CORRIENDO;
                
                
            }
            if (estado_general == CORRIENDO && numNesMuertosPunto6 == 0 ) canvasApuntando.SetActive(false);
        }
        if ((vidasYpuntos.cantPresasAtrapadas) >= muertesNesPto7  && numNesMuertosPunto7 !=0)
        {
            
            if (unaVezPto7)
            {
                unaVezPto7 = false;
                manejadorSonidosCamara.decirNextPoint = true;
                activarAnimCamara();
                yield return new WaitForSeconds(1);

                canvasApuntando.SetActive (false);
                estado_general = CORRIENDO;
                
                
            }
            if (estado_general == CORRIENDO && numNesMuertosPunto7 == 0 ) canvasApuntando.SetActive(false);
        }
        if ((vidasYpuntos.cantPresasAtrapadas) >= muertesNesPto8  && numNesMuertosPunto8 !=0)
        {
            
            if (unaVezPto8)
            {
                unaVezPto8 = false;
                manejadorSonidosCamara.decirNextPoint = true;
                activarAnimCamara();
                yield return new WaitForSeconds(1);

                canvasApuntando.SetActive (false);
                estado_general = CORRIENDO;
                
                
            }
            if (estado_general == CORRIENDO && numNesMuertosPunto8 == 0 ) canvasApuntando.SetActive(false);
        }
			
	}
  
    /// <summary>
    /// Each of refShotPoint1 to refShotPoint8 and jugadorComienzAqui must exist as an active object
    /// in the scene, because GameObject.Find returns null otherwise and the copies below would
    /// throw.
    /// </summary>
    public void acomodoPuntosDisparo()
    {
        GameObject posPuntoDisparo1;
        GameObject posPuntoDisparo2;
        GameObject posPuntoDisparo3;
        GameObject posPuntoDisparo4;
        GameObject posPuntoDisparo5;
        GameObject posPuntoDisparo6;
        GameObject posPuntoDisparo7;
        GameObject posPuntoDisparo8;
        GameObject posOrigen;

        posPuntoDisparo1 = GameObject.Find("refShotPoint1");
        posPuntoDisparo2 = GameObject.Find("refShotPoint2");
        posPuntoDisparo3 = GameObject.Find("refShotPoint3");
        posPuntoDisparo4 = GameObject.Find("refShotPoint4");
        posPuntoDisparo5 = GameObject.Find("refShotPoint5");
        posPuntoDisparo6 = GameObject.Find("refShotPoint6");
        posPuntoDisparo7 = GameObject.Find("refShotPoint7");
        posPuntoDisparo8 = GameObject.Find("refShotPoint8");
        posOrigen = GameObject.Find("jugadorComienzAqui");
        shotPoint1.transform.position = posPuntoDisparo1.transform.position;
        shotPoint2.transform.position = posPuntoDisparo2.transform.position;
        shotPoint3.transform.position = posPuntoDisparo3.transform.position;
        shotPoint4.transform.position = posPuntoDisparo4.transform.position;
        shotPoint5.transform.position = posPuntoDisparo5.transform.position;
        shotPoint6.transform.position = posPuntoDisparo6.transform.position;
        shotPoint7.transform.position = posPuntoDisparo7.transform.position;
        shotPoint8.transform.position = posPuntoDisparo8.transform.position;
        // The player takes both the start marker's position and its rotation, so the first turn
        // toward shotPoint1 begins from the marker's facing.
        transform.position = posOrigen.transform.position;
        transform.rotation = posOrigen.transform.rotation;
    }
    /// <summary>
    /// Plays the weapon-change animation and does the actual swap 0.25 seconds later in dealay, so
    /// the model changes partway through the animation.
    /// </summary>
    public void cambiarElArma(string nombreArma)
    {
        
        anim.SetBool("cambioArma",true);
		StartCoroutine(dealay(0.25f,nombreArma));
    }
    /// <summary>
    /// Performs the swap: hides every weapon model, reloads stats for the new name and shows only
    /// the matching model. A name with no model shows nothing, and "knife" has no stats case, so it
    /// keeps the previous stats apart from the sniper flag and a refilled magazine.
    /// </summary>
    public IEnumerator dealay(float tiempo,string arma) 
    {
        yield return new WaitForSeconds(tiempo);
        manejadorSonidosCamara.huboCargaArma = true;
        anim.SetBool("cambioArma",false);
        glock.SetActive(false);
        aksu.SetActive(false);
        mac10.SetActive(false);
        mp5k.SetActive(false);
        g36.SetActive(false);
        fal.SetActive(false);
        pkm.SetActive(false);
        spas.SetActive(false);
        knife.SetActive(false);
        ssg3000.SetActive(false);
        svd.SetActive(false);
        uzi.SetActive(false);
        rpg.SetActive(false);
        ak47.SetActive(false);
        deserteagle.SetActive(false);
        // 26 is the normal field of view. The sniper cases below replace it with the scope's zoom,
        // mapped from the scrollbar.
        camara.GetComponent<Camera>().fieldOfView = 26;
        actulizarDatosArma(arma);
        // Adding 0.5 puts the timer past the threshold, so the first press after a swap fires at
        // once.
        tiempoEntreDisparos = SetTiempoEntredisparos + 0.5f;
        rifleFrancotirador = string.Empty;
        if (arma == "aksu")  aksu.SetActive(true);
        if (arma == "mac10")  mac10.SetActive(true);
        if (arma == "mp5k")  mp5k.SetActive(true);
        if (arma == "g36")  g36.SetActive(true);
        if (arma == "fal")  fal.SetActive(true);
        if (arma == "glock")  glock.SetActive(true);
         if (arma == "pkm")  pkm.SetActive(true);
         if (arma == "spas")  spas.SetActive(true);
         if (arma == "knife")  knife.SetActive(true);
         // The camera animator is stopped immediately for sniper rifles so it does not override
         // the scope zoom set next.
         if (arma == "ssg3000") {
				desactivAnimCamaraYA ();
                ssg3000.SetActive(true);
                rifleFrancotirador = "ssg3000";
				camara.GetComponent<Camera>().fieldOfView=(valorMenorZoom + ((valorMayorZoom-valorMenorZoom)*scrollBarZoom.value));
         }
         if (arma == "svd"){
				desactivAnimCamaraYA ();
                svd.SetActive(true);
                rifleFrancotirador = "svd";
				camara.GetComponent<Camera>().fieldOfView=(valorMenorZoom + ((valorMayorZoom-valorMenorZoom)*scrollBarZoom.value));
         }

         if (arma == "uzi")  uzi.SetActive(true);
         if (arma == "ak47")  ak47.SetActive(true);
         if (arma == "deserteagle")  deserteagle.SetActive(true);
         if (arma == "rpg")  rpg.SetActive(true);


    }
     /// <summary>
     /// Raises the same sound flag as being hit, 0.4 seconds after a throw or medkit is used.
     /// </summary>
     public IEnumerator ruidoEsfuerzo() 
    {
        yield return new WaitForSeconds(0.4f);
        manejadorSonidosCamara.recibioDisparo = true;
    }
	/// <summary>
	/// Holds avisoDispare true for 0.1 seconds. With shots closer together than that, an earlier
	/// run can clear the flag that a later shot set.
	/// </summary>
	public IEnumerator realiceDisparo()
	{
        avisoDispare = true;
		yield return new WaitForSeconds(0.1f);
        avisoDispare = false;
    }
    /// <summary>
    /// Off then on, so the object goes through a fresh activation even when it was already showing.
    /// </summary>
    public void efectoRecibeDispCanvas()
    {
        canvasSangre.SetActive(false);
        canvasSangre.SetActive(true);
    }
  
    /// <summary>
    /// Draws both bars and clamps values after drawing, so an out-of-range value shows for one
    /// frame. For example, a hit taking health from 100 to 70 snaps the main bar to 0.7 while the
    /// trailing bar falls at 18 per second, about 1.7 seconds. A heal from 70 to 100 makes the
    /// trailing bar rise at 1 per second, about 30 seconds.
    /// </summary>
    public void manejaBarraVida()
    {
        barraVida.transform.localScale = new Vector2(vidaJugador/100,1);
        if (refVidaAnterior < vidaJugador) refVidaAnterior += 1*(Time.deltaTime);
        if (refVidaAnterior > vidaJugador) refVidaAnterior -= 18 *(Time.deltaTime);
        barraVidaRefAnterior.transform.localScale = new Vector2(refVidaAnterior/100, 1);
        if (vidaJugador > 100 ) vidaJugador = 100;
        if (vidaJugador < 0) vidaJugador = 0;

        if (refVidaAnterior > 100 ) refVidaAnterior = 100;
        if (refVidaAnterior < 0) refVidaAnterior = 0;

    }
    /// <summary>
    /// Waits the given seconds and then sets the shared lose flag.
    /// </summary>
    public IEnumerator perderEn(float tiempo)
    {
        yield return new WaitForSeconds(tiempo);
        vidasYpuntos.perdioNivel = true;
    }
    /// <summary>
    /// Checked every frame. In this class only Start clears jugadorMurio again, so once health
    /// reaches 0 the death path stays active.
    /// </summary>
    public void decidoSiMurio()
    {
        if ( vidaJugador <= 0 )
        {
            jugadorMurio = true;
            canvasMuerto.SetActive(true);
        }
    }
    /// <summary>
    /// Waits two seconds so the spawned end scene can play before the win flag is set.
    /// </summary>
    public IEnumerator esperarYganar()
    {
        yield return new WaitForSeconds(2);
        vidasYpuntos.ganoNivel = true;
    }
    /// <summary>
    /// Waits tiempoHastaEmpezar seconds. It plays the start shout only if the "fxSound" pref is
    /// "SI" and gritoInicioNum is 1, then hides the start canvas 0.3 seconds later and starts
    /// running.
    /// </summary>
    public IEnumerator empezarAjugaren()
    {
        yield return new WaitForSeconds(tiempoHastaEmpezar);
        //SONIDO CARGA DE NIVEL
        if (PlayerPrefs.GetString("fxSound") == "SI")
        {
            switch (gritoInicioNum)
            {
                case 1://Somos el Commando de 68 y peleen dure

                    sonidosCamara.GetComponent<AudioSource>().PlayOneShot(grito_inicio_01, 1);
                    break;


            }
        }
        StartCoroutine(sacarCanvasIniciando());
        estado_general = CORRIENDO;
        

    }
    //METODOS DE BOTONES:
    public void activoBotonRanura1()
    {
        string miArmaRanura1;
        string miArmaRanura2;
        akasuBotonR1.SetActive(false);
        falBotonR1.SetActive(false);
        spasBotonR1.SetActive(false);
        mp5kBotonR1.SetActive(false);
        mac10BotonR1.SetActive(false);
        g36BotonR1.SetActive(false);
        glockBotonR1.SetActive(false);

        ak47BotonR1.SetActive(false);
        uziBotonR1.SetActive(false);
        deserteagleBotonR1.SetActive(false);
        ssg3000BotonR1.SetActive(false);
        svdBotonR1.SetActive(false);
        rpgBotonR1.SetActive(false);
        pkmBotonR1.SetActive(false);
        miArmaRanura1 = PlayerPrefs.GetString("armaRanura1");

        if (miArmaRanura1 == "aksu") akasuBotonR1.SetActive(true);
        else if (miArmaRanura1 == "fal") falBotonR1.SetActive(true);
        else if (miArmaRanura1 == "spas") spasBotonR1.SetActive(true);

        else if (miArmaRanura1 == "mac10") mac10BotonR1.SetActive(true);
        else if (miArmaRanura1 == "g36") g36BotonR1.SetActive(true);
        else if (miArmaRanura1 == "glock") glockBotonR1.SetActive(true);
        else if (miArmaRanura1 == "mp5k") mp5kBotonR1.SetActive(true);
        else if (miArmaRanura1 == "ak47") ak47BotonR1.SetActive(true);
        else if (miArmaRanura1 == "uzi") uziBotonR1.SetActive(true);
        else if (miArmaRanura1 == "deserteagle") deserteagleBotonR1.SetActive(true);
        else if (miArmaRanura1 == "ssg3000") ssg3000BotonR1.SetActive(true);
        else if (miArmaRanura1 == "svd") svdBotonR1.SetActive(true);
        else if (miArmaRanura1 == "rpg") rpgBotonR1.SetActive(true);
        else if (miArmaRanura1 == "pkm") pkmBotonR1.SetActive(true);
        miArmaRanura2 = PlayerPrefs.GetString("armaRanura2");

        if (miArmaRanura2 == "aksu") akasuBotonR2.SetActive(true);
        else if (miArmaRanura2 == "fal") falBotonR2.SetActive(true);
        else if (miArmaRanura2 == "spas") spasBotonR2.SetActive(true);

        else if (miArmaRanura2 == "mac10") mac10BotonR2.SetActive(true);
        else if (miArmaRanura2 == "g36") g36BotonR2.SetActive(true);
        else if (miArmaRanura2 == "glock") glockBotonR2.SetActive(true);
        else if (miArmaRanura2 == "mp5k") mp5kBotonR2.SetActive(true);
        else if (miArmaRanura2 == "ak47") ak47BotonR2.SetActive(true);
        else if (miArmaRanura2 == "uzi") uziBotonR2.SetActive(true);
        else if (miArmaRanura2 == "deserteagle") deserteagleBotonR2.SetActive(true);
        else if (miArmaRanura2 == "ssg3000") { ssg3000BotonR2.SetActive(true); camara.GetComponent<Camera>().fieldOfView = (valorMenorZoom + ((valorMayorZoom-valorMenorZoom)*scrollBarZoom.value));}
        else if (miArmaRanura2 == "svd"){ svdBotonR2.SetActive(true); camara.GetComponent<Camera>().fieldOfView = (valorMenorZoom + ((valorMayorZoom-valorMenorZoom)*scrollBarZoom.value));}
        else if (miArmaRanura2 == "rpg") rpgBotonR2.SetActive(true);
        else if (miArmaRanura2 == "pkm") pkmBotonR2.SetActive(true);

    }
    /// <summary>
    /// Needs stock and an open activoTirar gate. It spends one molotov, saves the new count, plays
    /// the effort sound after 0.4 seconds and queues the throw, which happens at the next
    /// shot-point frame; the gate reopens three seconds later.
    /// </summary>
    public void tirarMolotovYa()
    {
        if ((cantidadDeMolotov > 0) && activoTirar)
        {
			activoTirar=false;
            cantidadDeMolotov--;
            PlayerPrefs.SetInt("cantidad_molotov", cantidadDeMolotov);
            StartCoroutine(ruidoEsfuerzo());
            tirarMolotov = true;
            StartCoroutine(vuelvoAactivar());
        }
    }
    /// <summary>
    /// Same flow as the molotov, using grenade stock and the tirarGranada flag.
    /// </summary>
    public void tirarGranadaYa()
    {
        if ((cantidadDeGranadas > 0)  && activoTirar )
            {
			activoTirar=false;
            cantidadDeGranadas--;
            PlayerPrefs.SetInt("cantidad_granadas", cantidadDeGranadas);
            StartCoroutine(ruidoEsfuerzo());
            tirarGranada = true;
            StartCoroutine(vuelvoAactivar());
        }
    }
    /// <summary>
    /// Spends a kit and heals in steps checked one after another: 70 or less gains 30, exactly 80
    /// gains 20, exactly 90 gains 10. For example 65 becomes 95, and 70 becomes 100, after which
    /// the later checks add nothing.
    /// </summary>
    public void tocoBotiquin()
    {
        if ((cantidadDeBotiquines > 0) && activoTirar)
            {
			activoTirar=false;
            canvasBotiquinAplicado.SetActive(true);
                manejadorSonidosCamara.recibioDisparo = true;
            cantidadDeBotiquines--;
            PlayerPrefs.SetInt("cantidad_botiquin", cantidadDeBotiquines);
            if (vidaJugador <= 70) vidaJugador += 30;
            if (vidaJugador == 80) vidaJugador += 20;
            if (vidaJugador == 90) vidaJugador += 10;
            if (vidaJugador >= 100) vidaJugador += 0;
            StartCoroutine(vuelvoAactivar());
        }
    }
    /// <summary>
    /// Reopens the shared gate after three seconds. It also hides the medkit canvas, whichever item
    /// closed the gate.
    /// </summary>
    public IEnumerator vuelvoAactivar()
    {
        yield return new WaitForSeconds(3);
        activoTirar=true;
        canvasBotiquinAplicado.SetActive(false);
    }
    //CODIGO NUEVO HOLDING FIRE
    public void botonFirePresionado()
    {
        // Hooked to the fire button press; the shot-point state fires while this stays true.
        botonFireApretado=true;
    }
    /// <summary>
    /// Besides releasing the button, it schedules preparoDisparoProx so the next press after the
    /// wait fires immediately.
    /// </summary>
    public void botonFireNoPresionado()
    {
        botonFireApretado=false;
        StartCoroutine(preparoDisparoProx());

    }
    /// <summary>
    /// Automatic-fire variant. The timer grows by deltaTime until it passes SetTiempoEntredisparos
    /// + 0.02. Once ready, fewer than two rounds triggers a reload and a 3.5 second lockout instead
    /// of a shot; otherwise it fires, resets the timer and spends one round.
    /// </summary>
    public void disparoRafaga()
    {
        if (tiempoEntreDisparos < SetTiempoEntredisparos + 0.02f) tiempoEntreDisparos += Time.deltaTime;

        if (tiempoEntreDisparos >= SetTiempoEntredisparos)
        {
            
            if (balasQueQuedan < 2)
            {
                    balasQueQuedan = cantBalasCargador;
                    anim.SetTrigger("reload");
                    manejadorSonidosCamara.huboCargaArma = true;
                    StartCoroutine(deshabBotonera(3.5f));
            }
            else
            {
                manejadorSonidosCamara.huboDisparo=true;
                animMira.SetTrigger("huboDisparo");
                StartCoroutine(realiceDisparo());
                tiempoEntreDisparos = 0;
                anim.SetTrigger("disparoRafaga");
                disparadorToon.dispararAhora = true;
                chispaJugadorToon.hacerChispazo = true;
                balasQueQuedan--;
            }
        }
    }
    /// <summary>
    /// Rate-limited single shot. For example, with SetTiempoEntredisparos at 0.3 and 60 fps,
    /// holding fire gives a shot about every 18 frames. An empty magazine is refilled by
    /// chequeoCantBalas on the next Update.
    /// </summary>
    public void disparoSimple()
    {
        // The cap keeps the timer from growing once it is just past the threshold, so a long pause
        // does not bank extra time.
        if (tiempoEntreDisparos < SetTiempoEntredisparos + 0.02f) tiempoEntreDisparos += Time.deltaTime;
        if (tiempoEntreDisparos >= SetTiempoEntredisparos)
        {

            balasQueQuedan--;
            manejadorSonidosCamara.huboDisparoSimple=true;
            animMira.SetTrigger("huboDisparo");
            StartCoroutine(realiceDisparo());
            tiempoEntreDisparos = 0;
            anim.SetTrigger("disparoSimple");
            disparadorToon.dispararAhora = true;
            chispaJugadorToon.hacerChispazo = true;
            
        }
    }
    public void chequeoCantBalas()
    {
          // At 0 or fewer rounds: refill, play the reload animation and voice line, raise the
          // reload sound, and lock the fire button for 3.5 seconds.
          if (balasQueQuedan < 1)
            {
                
                    balasQueQuedan = cantBalasCargador;
                    anim.SetTrigger("reload");
                    hablarReload();
                    manejadorSonidosCamara.huboCargaArma = true;
                    StartCoroutine(deshabBotonera(3.5f));
            }
    }
    /// <summary>
    /// After SetTiempoEntredisparos seconds, makes the shot timer ready. actAux keeps repeated
    /// calls from stacking while a wait is pending.
    /// </summary>
    public IEnumerator preparoDisparoProx ()
    {
        if (!actAux)
        {
            actAux = true;
            yield return new WaitForSeconds(SetTiempoEntredisparos);
            tiempoEntreDisparos = SetTiempoEntredisparos + 0.5f;
            actAux = false;
        }
        

    }
    /// <summary>
    /// Releases held fire and hides the fire button for the given time. Then it raises the reload
    /// sound again, makes the next shot ready and shows the button.
    /// </summary>
    public IEnumerator deshabBotonera (float tiempo)
	{
        botonFireApretado=false;
		botonDispararCanvas.SetActive (false);
        yield return new WaitForSeconds(tiempo);
        manejadorSonidosCamara.huboCargaArma = true;
        tiempoEntreDisparos = SetTiempoEntredisparos + 0.5f;
		botonDispararCanvas.SetActive (true);
	}
    /// <summary>
    /// Looks up the weapon level in PlayerPrefs under the key name + "_nivel" and sets magazine
    /// size, delay between shots and bullet power for levels 1 to 5. For example, fal at level 3
    /// gives 20 rounds, 2 seconds and power 30. A level outside 1 to 5, such as a missing key
    /// reading 0, or an unknown name keeps the previous values. The magazine is refilled in every
    /// case.
    /// </summary>
    public void actulizarDatosArma(string arma)
    {
        
        int miNivelDeArma = 0;
        // Cleared first, so only the two sniper cases below leave it set.
        soyRifleFrancotirador = false;
        switch (arma) {
            case "aksu":
                miNivelDeArma = PlayerPrefs.GetInt(arma + "_nivel");
                if (miNivelDeArma == 1)
                {
                    //modifico las proiedades del aksu segun el nivel que tenga
                    cantBalasCargador = 10;
                    SetTiempoEntredisparos = 0.3f;
                    fuerzaBalaJugador = 5;
                }
                if (miNivelDeArma == 2)
                {
                    cantBalasCargador = 10;
                    SetTiempoEntredisparos = 0.3f;
                    fuerzaBalaJugador = 5;
                }
                if (miNivelDeArma == 3)
                {
                    cantBalasCargador = 15;
                    SetTiempoEntredisparos = 0.3f;
                    fuerzaBalaJugador = 10;
                }
                if (miNivelDeArma == 4)
                {
                    cantBalasCargador = 15;
                    SetTiempoEntredisparos = 0.3f;
                    fuerzaBalaJugador = 10;
                }
                if (miNivelDeArma == 5)
                {
                    cantBalasCargador = 15;
                    SetTiempoEntredisparos = 0.3f;
                    fuerzaBalaJugador = 10;
                }
        break;

            case "fal":
                miNivelDeArma = PlayerPrefs.GetInt(arma + "_nivel");
                if (miNivelDeArma == 1)
                {
                    //modifico las proiedades del fal segun el nivel que tenga

                    cantBalasCargador = 15;
                    SetTiempoEntredisparos = 2f;
                    fuerzaBalaJugador = 15;
                }
                if (miNivelDeArma == 2)
                {
                    cantBalasCargador = 15;
                    SetTiempoEntredisparos = 2f;
                    fuerzaBalaJugador = 20;
                }
                if (miNivelDeArma == 3)
                {
                    cantBalasCargador = 20;
                    SetTiempoEntredisparos = 2f;
                    fuerzaBalaJugador = 30;
                }
                if (miNivelDeArma == 4)
                {
                    cantBalasCargador = 20;
                    SetTiempoEntredisparos = 2f;
                    fuerzaBalaJugador = 35;
                }
                if (miNivelDeArma == 5)
                {
                    cantBalasCargador = 25;
                    SetTiempoEntredisparos = 2f;
                    fuerzaBalaJugador = 40;
                }
        break;
            case "spas":
                miNivelDeArma = PlayerPrefs.GetInt(arma + "_nivel");
                if (miNivelDeArma == 1)
                {
                    cantBalasCargador = 5;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 20;
                }
                if (miNivelDeArma == 2)
                {
                    cantBalasCargador = 7;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 25;
                }
                if (miNivelDeArma == 3)
                {
                    cantBalasCargador = 8;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 40;
                }
                if (miNivelDeArma == 4)
                {
                    cantBalasCargador = 8;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 45;
                }
                if (miNivelDeArma == 5)
                {
                    cantBalasCargador = 10;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 50;
                }
        break;
            case "mac10":
                miNivelDeArma = PlayerPrefs.GetInt(arma + "_nivel");
                if (miNivelDeArma == 1)
                {

                    cantBalasCargador = 15;
                    SetTiempoEntredisparos = 2f;
                    fuerzaBalaJugador = 20;
                }
                if (miNivelDeArma == 2)
                {
                    cantBalasCargador = 20;
                    SetTiempoEntredisparos = 2f;
                    fuerzaBalaJugador = 25;
                }
                if (miNivelDeArma == 3)
                {
                    cantBalasCargador = 25;
                    SetTiempoEntredisparos = 2f;
                    fuerzaBalaJugador = 30;
                }
                if (miNivelDeArma == 4)
                {
                    cantBalasCargador = 25;
                    SetTiempoEntredisparos = 1.7f;
                    fuerzaBalaJugador = 35;
                }
                if (miNivelDeArma == 5)
                {
                    cantBalasCargador = 30;
                    SetTiempoEntredisparos = 1.7f;
                    fuerzaBalaJugador = 40;
                }
        break;
            case "g36":
                miNivelDeArma = PlayerPrefs.GetInt(arma + "_nivel");
                if (miNivelDeArma == 1)
                {

                    cantBalasCargador = 20;
                    SetTiempoEntredisparos = 1f;
                    fuerzaBalaJugador = 25;
                }
                if (miNivelDeArma == 2)
                {
                    cantBalasCargador = 25;
                    SetTiempoEntredisparos = 1f;
                    fuerzaBalaJugador = 30;
                }
                if (miNivelDeArma == 3)
                {
                    cantBalasCargador = 30;
                    SetTiempoEntredisparos = 0.7f;
                    fuerzaBalaJugador = 35;
                }
                if (miNivelDeArma == 4)
                {
                    cantBalasCargador = 35;
                    SetTiempoEntredisparos = 0.5f;
                    fuerzaBalaJugador = 40;
                }
                if (miNivelDeArma == 5)
                {
                    cantBalasCargador = 35;
                    SetTiempoEntredisparos = 0.5f;
                    fuerzaBalaJugador = 50;
                }
        break;
            case "glock":
                miNivelDeArma = PlayerPrefs.GetInt(arma + "_nivel");
                if (miNivelDeArma == 1)
                {

                    cantBalasCargador = 3;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 10;
                }
                if (miNivelDeArma == 2)
                {
                    cantBalasCargador = 4;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 15;
                }
                if (miNivelDeArma == 3)
                {
                    cantBalasCargador = 5;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 20;
                }
                if (miNivelDeArma == 4)
                {
                    cantBalasCargador = 6;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 25;
                }
                if (miNivelDeArma == 5)
                {
                    cantBalasCargador = 7;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 30;
                }
        break;
            case "mp5k":
                miNivelDeArma = PlayerPrefs.GetInt(arma + "_nivel");
                if (miNivelDeArma == 1)
                {

                    cantBalasCargador = 20;
                    SetTiempoEntredisparos = 2f;
                    fuerzaBalaJugador = 25;
                }
                if (miNivelDeArma == 2)
                {
                    cantBalasCargador = 23;
                    SetTiempoEntredisparos = 2f;
                    fuerzaBalaJugador = 30;
                }
                if (miNivelDeArma == 3)
                {
                    cantBalasCargador = 24;
                    SetTiempoEntredisparos = 1.5f;
                    fuerzaBalaJugador = 40;
                }
                if (miNivelDeArma == 4)
                {
                    cantBalasCargador = 27;
                    SetTiempoEntredisparos = 1.5f;
                    fuerzaBalaJugador = 45;
                }
                if (miNivelDeArma == 5)
                {
                    cantBalasCargador = 28;
                    SetTiempoEntredisparos = 1.3f;
                    fuerzaBalaJugador = 50;
                }
        break;
            case "ak47":
                miNivelDeArma = PlayerPrefs.GetInt(arma + "_nivel");
                if (miNivelDeArma == 1)
                {  
                    cantBalasCargador = 25;
                    SetTiempoEntredisparos = 0.7f;
                    fuerzaBalaJugador = 20;
                }
                if (miNivelDeArma == 2)
                {
                    cantBalasCargador = 28;
                    SetTiempoEntredisparos = 0.7f;
                    fuerzaBalaJugador = 25;
                }
                if (miNivelDeArma == 3)
                {
                    cantBalasCargador = 30;
                    SetTiempoEntredisparos = 0.5f;
                    fuerzaBalaJugador = 30;
                }
                if (miNivelDeArma == 4)
                {
                    cantBalasCargador = 34;
                    SetTiempoEntredisparos = 0.5f;
                    fuerzaBalaJugador = 40;
                }
                if (miNivelDeArma == 5)
                {
                    cantBalasCargador = 35;
                    SetTiempoEntredisparos = 0.5f;
                    fuerzaBalaJugador = 45;
                }
        break;
            case "uzi":
                miNivelDeArma = PlayerPrefs.GetInt(arma + "_nivel");
                if (miNivelDeArma == 1)
                {
                    cantBalasCargador = 25;
                    SetTiempoEntredisparos = 0.7f;
                    fuerzaBalaJugador = 25;
                }
                if (miNivelDeArma == 2)
                {
                    cantBalasCargador = 28;
                    SetTiempoEntredisparos = 0.7f;
                    fuerzaBalaJugador = 30;
                }
                if (miNivelDeArma == 3)
                {
                    cantBalasCargador = 30;
                    SetTiempoEntredisparos = 0.5f;
                    fuerzaBalaJugador = 40;
                }
                if (miNivelDeArma == 4)
                {
                    cantBalasCargador = 35;
                    SetTiempoEntredisparos = 0.5f;
                    fuerzaBalaJugador = 50;
                }
                if (miNivelDeArma == 5)
                {


                    cantBalasCargador = 38;
                    SetTiempoEntredisparos = 0.5f;
                    fuerzaBalaJugador = 55;
                }
        break;
            case "deserteagle":
                miNivelDeArma = PlayerPrefs.GetInt(arma + "_nivel");
                if (miNivelDeArma == 1)
                {
                    cantBalasCargador = 7;
                    SetTiempoEntredisparos = 1.5f;
                    fuerzaBalaJugador = 20;
                }
                if (miNivelDeArma == 2)
                {
                    cantBalasCargador = 10;
                    SetTiempoEntredisparos = 1.5f;
                    fuerzaBalaJugador = 25;
                }
                if (miNivelDeArma == 3)
                {
                    cantBalasCargador = 12;
                    SetTiempoEntredisparos = 1.5f;
                    fuerzaBalaJugador = 40;
                }
                if (miNivelDeArma == 4)
                {
                    cantBalasCargador = 13;
                    SetTiempoEntredisparos = 1.2f;
                    fuerzaBalaJugador = 45;
                }
                if (miNivelDeArma == 5)
                {
                    cantBalasCargador = 15;
                    SetTiempoEntredisparos = 1f;
                    fuerzaBalaJugador = 45;
                }
        break;
            case "ssg3000":
                miNivelDeArma = PlayerPrefs.GetInt(arma + "_nivel");
                if (miNivelDeArma == 1)
                {

                    cantBalasCargador = 3;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 20;
                }
                if (miNivelDeArma == 2)
                {

                    cantBalasCargador = 4;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 20;
                }
                if (miNivelDeArma == 3)
                {

                    cantBalasCargador = 5;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 25;
                }
                if (miNivelDeArma == 4)
                {

                    cantBalasCargador = 6;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 25;
                }
                if (miNivelDeArma == 5)
                {

                    cantBalasCargador = 6;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 30;
                }
                soyRifleFrancotirador = true;
                break;
            case "svd":
                miNivelDeArma = PlayerPrefs.GetInt(arma + "_nivel");
                if (miNivelDeArma == 1)
                {

                    cantBalasCargador = 5;
                    SetTiempoEntredisparos = 2f;
                    fuerzaBalaJugador = 20;
                }
                if (miNivelDeArma == 2)
                {

                    cantBalasCargador = 7;
                    SetTiempoEntredisparos = 2f;
                    fuerzaBalaJugador = 25;
                }
                if (miNivelDeArma == 3)
                {

                    cantBalasCargador = 10;
                    SetTiempoEntredisparos = 1.5f;
                    fuerzaBalaJugador = 35;
                }
                if (miNivelDeArma == 4)
                {

                    cantBalasCargador = 12;
                    SetTiempoEntredisparos = 1f;
                    fuerzaBalaJugador = 40;
                }
                if (miNivelDeArma == 5)
                {

                    cantBalasCargador = 15;
                    SetTiempoEntredisparos = 1f;
                    fuerzaBalaJugador = 50;
                }
                soyRifleFrancotirador = true;
                break;
            case "rpg":
                miNivelDeArma = PlayerPrefs.GetInt(arma + "_nivel");
                if (miNivelDeArma == 1)
                {

                    cantBalasCargador = 1;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 50;
                }
                if (miNivelDeArma == 2)
                {

                    cantBalasCargador = 2;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 50;
                }
                if (miNivelDeArma == 3)
                {

                    cantBalasCargador = 2;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 50;
                }
                if (miNivelDeArma == 4)
                {

                    cantBalasCargador = 3;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 100;
                }
                if (miNivelDeArma == 5)
                {

                    cantBalasCargador = 3;
                    SetTiempoEntredisparos = 3f;
                    fuerzaBalaJugador = 100;
                }
            break;
            case "pkm":
                miNivelDeArma = PlayerPrefs.GetInt(arma + "_nivel");
                if (miNivelDeArma == 1)
                {

                    cantBalasCargador = 35;
                    SetTiempoEntredisparos = 0.5f;
                    fuerzaBalaJugador = 30;
                }
                if (miNivelDeArma == 2)
                {

                    cantBalasCargador = 45;
                    SetTiempoEntredisparos = 0.5f;
                    fuerzaBalaJugador = 35;
                }
                if (miNivelDeArma == 3)
                {

                    cantBalasCargador = 50;
                    SetTiempoEntredisparos = 0.3f;
                    fuerzaBalaJugador = 40;
                }
                if (miNivelDeArma == 4)
                {

                    cantBalasCargador = 60;
                    SetTiempoEntredisparos = 0.3f;
                    fuerzaBalaJugador = 45;
                }
                if (miNivelDeArma == 5)
                {

                    cantBalasCargador = 70;
                    SetTiempoEntredisparos = 0.2f;
                    fuerzaBalaJugador = 50;
                }
            break;
        }
        balasQueQuedan = cantBalasCargador;
    }
	/// <summary>
	/// Applies the scope zoom right away for sniper rifles. The first call since activarAnimCamara
	/// also waits 1.5 seconds and then disables the camera animator so it stops overriding the
	/// field of view.
	/// </summary>
	public IEnumerator desacrivarAnimCamara()
	{
		if (soyRifleFrancotirador) camara.GetComponent<Camera> ().fieldOfView = (valorMenorZoom + ((valorMayorZoom-valorMenorZoom)*scrollBarZoom.value));
		if (!activoTemp) {
            activoTemp = true;
            yield return new WaitForSeconds (1.5f);
            animCamara.enabled = false;
		}
	}
	/// <summary>
	/// Disables the camera animator immediately, with no wait and no change to the activoTemp
	/// guard.
	/// </summary>
	public void desactivAnimCamaraYA()
	{
		animCamara.enabled = false;
	}
	/// <summary>
	/// Used on each release: shows the sniper model again, allows a new delayed shutdown and lets
	/// the camera animator run while the player moves.
	/// </summary>
	public void activarAnimCamara()
	{
        if (rifleFrancotirador == "ssg3000") ssg3000.SetActive(true);
        if (rifleFrancotirador == "svd") svd.SetActive(true);
        activoTemp = false;
		animCamara.enabled = true;
	}
    /// <summary>
    /// Short delay so the start canvas disappears just after running begins.
    /// </summary>
    public IEnumerator sacarCanvasIniciando()
    {
        yield return new WaitForSeconds(0.3f);
        canvasIniciando.SetActive(false);
    }
    /// <summary>
    /// Cycles the reload voice: the first reload plays sonidoGodDammit, the second sonidoNotAgain,
    /// and the third resets the count silently, so the pattern repeats every three reloads.
    /// </summary>
    public void hablarReload()
    {
        contadorReload++;
        switch (contadorReload)
        {
		case 1:

                sonidosCamara.GetComponent<AudioSource>().PlayOneShot(sonidoGodDammit, 1);
                break;
		case 2:
                sonidosCamara.GetComponent<AudioSource>().PlayOneShot(sonidoNotAgain, 1);
                break;
		case 3:
                contadorReload = 0;
                break;
            case 4:
                contadorReload = 0;
                break;

        }
       
	}
}

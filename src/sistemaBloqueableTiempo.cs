/*
 * Unlocks an object by hiding bloqueadorObjeto once up to four saved conditions hold and a stored
 * deadline has passed. Each Update, revisoCondiciones ticks the met conditions. Only when all
 * required ones hold does the countdown show, a deadline habilitoEnHoras ahead get stored if none
 * is marked set, and decidoSiHabilitado display the time left and hide the blocker once it
 * expires. State lives in PlayerPrefs keys prefixed with nombreRef. Paying diamonds or the
 * Reseteado key moves the deadline to now, and jugarMision clears the mark so a new wait starts.
 */
using UnityEngine;
using System;
using System.Globalization;
using UnityEngine.UI;

public class sistemaBloqueableTiempo : MonoBehaviour 
{
	[Header("===> VARIABLES DE SETEO <======")]
	[Header("setear todas estas condiciones para cada caso, no repetir nombreRef con otras partes del juego")]
	[Tooltip ("aca setear el valor en horas cada cuanto se desbloqueara el objeto, esto empezará a funcionar a partir de que se cumplan las otras condiciones")]
	public int habilitoEnHoras;
	/// <summary>
	/// The keys built from this prefix are Seteado, ProxHabilitacion, Reseteado and nivel.
	/// jugarMision also loads the scene named by the prefix followed by the level number.
	/// </summary>
	[Tooltip ("nombre para este objeto particular, no repetir con otros objetos del juego porque crea playerprefs a partir del mismo")]
	public string nombreRef;
	[Tooltip ("aca setear el valor a superar porla condicion numerica, si dejamos en cero siempre sera true")]
	public int condNumeric;
	/// <summary>
	/// Conditions are counted in order: 1 uses only the numeric one, 2 adds nombreCondicion1, and
	/// so on up to 4. With 0, revisoCondiciones returns true at once, and above 4 it can never
	/// return true.
	/// </summary>
	[Tooltip ("de 0 a 4 aca setear la canitdad de condiciones que se deben cumplir para que el sistema empiece a andar")]
	public int cantidadDeCondiciones;
	[Tooltip ("costo en diamantes que le quiero cobrar al jugador si quiere jugar sin esperar")]
	public int costoEnDiamantes;
	[Tooltip ("este numero va a avisale al rickyadlistener cual es el reward a dar por ver el video. Sirve para diferenciar las distintas misiones especiales y avisarle al listener de 3 en adelante..")]
	public int numeroRewarListener;
	[Header("===> NOMBRES DE PLAYERPREFS DE CONDICIONES <======")]
	[Tooltip ("esta es la unica condicion numerica, chequea un playerprefs (int) con el nombre que pongamos y se fija que el numero supere lo que pongamos. Ejemplo: cantidad de trofeos > 10 para habilitar algo")]
	public string nombreCondicionNumerica;
	[Tooltip ("chequea playerprefs con el nombre que pongamos si ya esta en SI, es un playerprefs de tipo string")]
	public string nombreCondicion1;
	[Tooltip ("chequea playerprefs con el nombre que pongamos si ya esta en SI, es un playerprefs de tipo string")]
	public string nombreCondicion2;
	[Tooltip ("chequea playerprefs con el nombre que pongamos si ya esta en SI, es un playerprefs de tipo string")]
	public string nombreCondicion3;

	[Header(" =============================== ")]
	public Text textoRegresiva;
	public GameObject bloqueadorObjeto;
	[Header(" = ")]
	public GameObject tildeCondicion1;
	public GameObject tildeCondicion2;
	public GameObject tildeCondicion3;
	public GameObject tildeCondicion4;
	public GameObject cuentaRegre;
	/// <summary>
	/// Set by pasoElTiempo or by a "SI" in the Reseteado key. The next decidoSiHabilitado clears it
	/// and rewrites the stored deadline as now.
	/// </summary>
	public bool pasoTiempo;

	public virtual void Start () 
	{
	}

	public virtual void Update () 
	{
		bool reviso = this.revisoCondiciones ();
		if ( !reviso )  cuentaRegre.SetActive ( false );
		else cuentaRegre.SetActive ( true );
		// This schedules only while the mark is missing, so the deadline is written once and kept
		// across frames and sessions until resetearTiempo clears the mark.
		if ( ( PlayerPrefs.GetString ( nombreRef + "Seteado" )  != "SI" ) && reviso ) this.seteoProximaHabilitacion();
		// Runs after the scheduling line, so on the first qualifying frame the ProxHabilitacion
		// key already exists when it is parsed.
		if ( reviso ) this.decidoSiHabilitado();
	}

	public virtual  void seteoProximaHabilitacion()
	{
		DateTime time = DateTime.Now;             
		DateTime proxHabilitacion = time.AddHours(habilitoEnHoras);     
		// Stored in the ISO round-trip format; decidoSiHabilitado parses it back with
		// Convert.ToDateTime the same whatever the device's language.
		string  proxHabilitacionString  = proxHabilitacion.ToString ( "o", CultureInfo.InvariantCulture );
		PlayerPrefs.SetString (nombreRef+"ProxHabilitacion", proxHabilitacionString);
		PlayerPrefs.SetString (nombreRef+"Seteado", "SI");
	}

	public virtual  void decidoSiHabilitado()
	{
		string guardosTiempo = PlayerPrefs.GetString (nombreRef+"ProxHabilitacion");
		DateTime fechaHabilitacion = Convert.ToDateTime (guardosTiempo);
		// Taken before the pasoTiempo branch below, so a skip rewrites the saved deadline now but
		// the blocker only lifts on the next frame's check.
		TimeSpan TimeRemaining = fechaHabilitacion.Subtract (DateTime.Now);
		if ( PlayerPrefs.GetString ( nombreRef+"Reseteado") == "SI" ){
			PlayerPrefs.SetString ( nombreRef+"Reseteado",string.Empty );
			pasoTiempo = true;
		}   
		if ( pasoTiempo == true ){ 
			pasoTiempo = false;
			PlayerPrefs.SetString (nombreRef+"ProxHabilitacion", DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
		}
		// Whole days count as hours and the fields are not padded: 1 h 5 min 3 s shows as 1:5:3.
		textoRegresiva.text = ((int)TimeRemaining.TotalHours).ToString() + ":" + TimeRemaining.Minutes.ToString() + ":" + TimeRemaining.Seconds.ToString();
		// DateTime.Now.Subtract(DateTime.Now) is the gap between two clock reads, close to zero,
		// so the blocker hides once the deadline has been reached.
		if ( TimeRemaining <= DateTime.Now.Subtract( DateTime.Now ) ) bloqueadorObjeto.SetActive ( false );
		else bloqueadorObjeto.SetActive ( true );
	}

	public virtual void resetearTiempo()
	{
		PlayerPrefs.SetString (nombreRef+"Seteado", string.Empty);
	}

	public virtual bool revisoCondiciones()
	{
		int cantidadCondiciones = 0;
		this.tildeCondicion1.SetActive ( false );
		this.tildeCondicion2.SetActive ( false );
		this.tildeCondicion3.SetActive ( false );
		this.tildeCondicion4.SetActive ( false );
		// Each index maps to one check. Index 0 is the numeric test with >=, so a missing int
		// reads as 0 and passes when condNumeric is 0. Indices 1 to 3 test the string conditions
		// for "SI". Example: with cantidadDeCondiciones 2, an int of 12, condNumeric 10 and
		// nombreCondicion1 "SI", the count is 2 of 2 and the result is true, while the third and
		// fourth ticks stay hidden.
		for (int i = 0; i < cantidadDeCondiciones; i++) {
			if ( ( i == 0 ) && ( PlayerPrefs.GetInt ( nombreCondicionNumerica ) >= condNumeric ) ) {
				this.tildeCondicion1.SetActive ( true );
				cantidadCondiciones ++;
			}
			if ( ( i == 1 ) && ( PlayerPrefs.GetString ( nombreCondicion1 ) == "SI" ) ) {
				this.tildeCondicion2.SetActive ( true );
				cantidadCondiciones ++;
			}
			if ( ( i == 2 ) && ( PlayerPrefs.GetString ( nombreCondicion2 ) == "SI" ) ) {
				this.tildeCondicion3.SetActive ( true );
				cantidadCondiciones ++;
			}
			if ( ( i == 3 ) && ( PlayerPrefs.GetString ( nombreCondicion3 ) == "SI" ) ) {
				this.tildeCondicion4.SetActive ( true );
				cantidadCondiciones ++;
			}
		}
		return ( cantidadCondiciones == cantidadDeCondiciones );
	}

	public virtual void simuloCondiciones()
	{
		PlayerPrefs.SetString ( nombreCondicion1 , "SI");
		PlayerPrefs.SetString ( nombreCondicion2 , "SI");
		PlayerPrefs.SetString ( nombreCondicion3 , "SI");
		PlayerPrefs.SetInt ( nombreCondicionNumerica , 100);
	}
	public virtual void reseteoValoresCond()
	{
		PlayerPrefs.SetString ( nombreCondicion1 , string.Empty );
		PlayerPrefs.SetString ( nombreCondicion2 , string.Empty );
		PlayerPrefs.SetString ( nombreCondicion3 , string.Empty );
		PlayerPrefs.SetInt ( nombreCondicionNumerica , 0);
	}

	public virtual void pasoElTiempo()
	{
		this.pasoTiempo = true;
	}

	public virtual void botonJugarXvideo()
	{
		Debug.Log ("toque VIDEO X resetear cuenta regre ");
		PlayerPrefs.SetInt ( "tipoDeReward" , numeroRewarListener );
		BxLib.BxAds.BxAds.GetInstance().ShowRewardedAd();
	}

	public virtual void botonJugarXdiamante()
	{
		// Example: 50 diamonds at a cost of 30 leave 20 and trigger pasoElTiempo. With 20 diamonds
		// nothing changes.
		if ( PlayerPrefs.GetInt ( "diamantes" ) >= costoEnDiamantes ) {
			PlayerPrefs.SetInt ( "diamantes" , PlayerPrefs.GetInt ( "diamantes" ) - costoEnDiamantes );
			this.pasoElTiempo ();
		}
	}

	public virtual void jugarMision()
	{
		int nivel = PlayerPrefs.GetInt ( nombreRef + "nivel" );
		// A missing nivel key reads as 0 and is treated as level 1, so the first scene loaded is
		// nombreRef followed by 1.
		if (nivel == 0) nivel = 1;
		Application.LoadLevel ( nombreRef + nivel );
		// This runs after LoadLevel returns. Clearing Seteado makes the next Update with all
		// conditions met schedule a fresh deadline.
		this.resetearTiempo();
	}


}

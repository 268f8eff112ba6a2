/*
 * Runs a chain of daily levels whose progress, nivelDiarioDeJugador, and unlock deadline are kept
 * in PlayerPrefs. Whenever the nombreRef+Seteado mark is not "SI", Update advances the level by
 * one and schedules the next unlock habilitoEnHoras ahead. This happens on first run, after
 * ganoNivel and after resetearValores. Each frame, decidoSiHabilitado writes the time left to
 * every countdown text; at zero, sacoBloqueador leaves only the current day's blocker off, and
 * while time remains decidoCualRegreMostrar shows that day's countdown. Escape or botonVolverMenu
 * returns to MuestraEscenario after 0.3 s.
 */
using UnityEngine;
using System;
using System.Globalization;
using System.Collections;
using UnityEngine.UI;

public class sistemaDiario : MonoBehaviour 
{
	// SISTEMA DIARIO
	public int habilitoEnHoras;
	public string nombreRef;
	public Text regresivaTiempo2;
	public Text regresivaTiempo3;
	public Text regresivaTiempo4;
	public Text regresivaTiempo5;
	public Text regresivaTiempo6;
	public Text regresivaTiempo7;
	public Text regresivaTiempo8;
	public GameObject bloqueadorDay1;
	public GameObject bloqueadorDay2;
	public GameObject bloqueadorDay3;
	public GameObject bloqueadorDay4;
	public GameObject bloqueadorDay5;
	public GameObject bloqueadorDay6;
	public GameObject bloqueadorDay7;
	public GameObject bloqueadorDay8;
	public GameObject textoRegre2;
	public GameObject textoRegre3;
	public GameObject textoRegre4;
	public GameObject textoRegre5;
	public GameObject textoRegre6;
	public GameObject textoRegre7;
	public GameObject textoRegre8;
	/// <summary>
	/// Set by pasoElTiempo. The next decidoSiHabilitado clears it and rewrites the stored deadline
	/// as now.
	/// </summary>
	public bool  pasoTiempo;
	/// <summary>
	/// A copy of nivelDiarioDeJugador refreshed each Update; sacoBloqueador and
	/// decidoCualRegreMostrar read the key themselves into locals of the same name.
	/// </summary>
	public int nivelDiario;
	public bool mostrarRegresivas;

	public virtual void Start () 
	{
	}

	public virtual void Update ()
	{
		// The increment comes before scheduling, so a fresh install or a reset at level 0 moves to
		// day 1, and ganoNivel on day 2 moves to day 3 with a new deadline.
		if ( PlayerPrefs.GetString ( nombreRef + "Seteado" )  != "SI"){ 
			PlayerPrefs.SetInt ( "nivelDiarioDeJugador" , PlayerPrefs.GetInt ("nivelDiarioDeJugador") + 1 );
			this.seteoProximaHabilitacion();
		}
		this.decidoSiHabilitado();
		nivelDiario = PlayerPrefs.GetInt ("nivelDiarioDeJugador" );
		// Uses the mostrarRegresivas value that decidoSiHabilitado has just set, so these two
		// calls must keep this order.
		this.decidoCualRegreMostrar ();
		if(Input.GetKeyDown(KeyCode.Escape)){
			manejadorSonidosCamara.ganoNivel = true;
			StartCoroutine (this.salirHaciaMenu());
		}
	}

	public virtual  void seteoProximaHabilitacion()
	{
		DateTime time = DateTime.Now;             
		DateTime proxHabilitacion = time.AddHours(habilitoEnHoras);     
		string  proxHabilitacionString  = proxHabilitacion.ToString ( "o", CultureInfo.InvariantCulture );
		PlayerPrefs.SetString (nombreRef+"ProxHabilitacion", proxHabilitacionString);
		PlayerPrefs.SetString (nombreRef+"Seteado", "SI");
	}

	public virtual  void decidoSiHabilitado()
	{
		string guardosTiempo = PlayerPrefs.GetString (nombreRef+"ProxHabilitacion");
		DateTime fechaHabilitacion = Convert.ToDateTime (guardosTiempo);       
		TimeSpan TimeRemaining = fechaHabilitacion.Subtract( DateTime.Now );
		// Day 1 is never locked: its remaining time is forced to zero whatever the saved deadline
		// says.
		if ( PlayerPrefs.GetInt("nivelDiarioDeJugador") == 1) TimeRemaining = TimeSpan.Zero;
		// The overwrite happens after TimeRemaining is taken, so the skip shows up on the next
		// frame's check.
		if ( pasoTiempo == true ){ 
			pasoTiempo = false;
			PlayerPrefs.SetString (nombreRef+"ProxHabilitacion", DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
		}
		// All seven texts get the same value, and decidoCualRegreMostrar decides which one is
		// visible. Example: with habilitoEnHoras 24, about a second after scheduling the text
		// reads 23:59:58 or 23:59:59.
		regresivaTiempo2.text = ((int)TimeRemaining.TotalHours).ToString() + ":" + TimeRemaining.Minutes.ToString() + ":" + TimeRemaining.Seconds.ToString();
		regresivaTiempo3.text = ((int)TimeRemaining.TotalHours).ToString() + ":" + TimeRemaining.Minutes.ToString() + ":" + TimeRemaining.Seconds.ToString();
		regresivaTiempo4.text = ((int)TimeRemaining.TotalHours).ToString() + ":" + TimeRemaining.Minutes.ToString() + ":" + TimeRemaining.Seconds.ToString();
		regresivaTiempo5.text = ((int)TimeRemaining.TotalHours).ToString() + ":" + TimeRemaining.Minutes.ToString() + ":" + TimeRemaining.Seconds.ToString();
		regresivaTiempo6.text = ((int)TimeRemaining.TotalHours).ToString() + ":" + TimeRemaining.Minutes.ToString() + ":" + TimeRemaining.Seconds.ToString();
		regresivaTiempo7.text = ((int)TimeRemaining.TotalHours).ToString() + ":" + TimeRemaining.Minutes.ToString() + ":" + TimeRemaining.Seconds.ToString();
		regresivaTiempo8.text = ((int)TimeRemaining.TotalHours).ToString() + ":" + TimeRemaining.Minutes.ToString() + ":" + TimeRemaining.Seconds.ToString();
		// The day unlocks once the remaining time reaches zero.
		if ( TimeRemaining <= TimeSpan.Zero ) {
			this.sacoBloqueador();
			mostrarRegresivas = false;
		}
		else mostrarRegresivas = true;
	}

	/// <summary>
	/// Turns every day blocker on and every countdown text off, then turns off only the current
	/// day's blocker. With level 0 or above 8, all eight blockers stay on. Example: level 3 leaves
	/// bloqueadorDay3 off and the other seven on.
	/// </summary>
	public virtual void sacoBloqueador()
	{
		bloqueadorDay1.SetActiveRecursively (true);
		bloqueadorDay2.SetActiveRecursively (true);
		bloqueadorDay3.SetActiveRecursively (true);
		bloqueadorDay4.SetActiveRecursively (true);
		bloqueadorDay5.SetActiveRecursively (true);
		bloqueadorDay6.SetActiveRecursively (true);
		bloqueadorDay7.SetActiveRecursively (true);
		bloqueadorDay8.SetActiveRecursively (true);
		textoRegre2.SetActiveRecursively (false);
		textoRegre3.SetActiveRecursively (false);
		textoRegre4.SetActiveRecursively (false);
		textoRegre5.SetActiveRecursively (false);
		textoRegre6.SetActiveRecursively (false);
		textoRegre7.SetActiveRecursively (false);
		textoRegre8.SetActiveRecursively (false);
		int nivelDiario = PlayerPrefs.GetInt ("nivelDiarioDeJugador" );
		if ( nivelDiario == 0 ) return;
		if ( nivelDiario == 1 ) bloqueadorDay1.SetActiveRecursively (false);
		else if ( nivelDiario == 2 ) bloqueadorDay2.SetActiveRecursively (false);
		else if ( nivelDiario == 3 ) bloqueadorDay3.SetActiveRecursively (false);
		else if ( nivelDiario == 4 ) bloqueadorDay4.SetActiveRecursively (false);
		else if ( nivelDiario == 5 ) bloqueadorDay5.SetActiveRecursively (false);
		else if ( nivelDiario == 6 ) bloqueadorDay6.SetActiveRecursively (false);
		else if ( nivelDiario == 7 ) bloqueadorDay7.SetActiveRecursively (false);
		else if ( nivelDiario == 8 ) bloqueadorDay8.SetActiveRecursively (false);
	}

	public virtual void ganoNivel()
	{
		// Any value other than "SI" works here, because the next Update then advances the day and
		// schedules the next deadline.
		PlayerPrefs.SetString (nombreRef+"Seteado", "NO");
	}
	public virtual void pasoElTiempo()
	{
		this.pasoTiempo = true;
	}

	/// <summary>
	/// Clearing both keys sends the next Update through the fresh-start path: level 0 becomes 1,
	/// and a deadline is written before it is parsed.
	/// </summary>
	public virtual void resetearValores() 
	{
		PlayerPrefs.SetInt ("nivelDiarioDeJugador" , 0 );//resetea secuencia nivel diario 
		PlayerPrefs.SetString (nombreRef+"Seteado", string.Empty);
		PlayerPrefs.SetString (nombreRef + "ProxHabilitacion", string.Empty);
	}
	/// <summary>
	/// Hides all countdowns, then shows the one for the current day while time remains. Levels 1
	/// and 2 both map to textoRegre2, levels 3 to 8 map to the text of the same number, and level 0
	/// or above 8 shows none.
	/// </summary>
	public virtual void decidoCualRegreMostrar()
	{
		textoRegre2.SetActive (false);
		textoRegre3.SetActive (false);
		textoRegre4.SetActive (false);
		textoRegre5.SetActive (false);
		textoRegre6.SetActive (false);
		textoRegre7.SetActive (false);
		textoRegre8.SetActive (false);
		int nivelDiario = PlayerPrefs.GetInt ("nivelDiarioDeJugador" );
		if ( nivelDiario == 0 ) return;
		if ( nivelDiario == 1 ) {
			if ( mostrarRegresivas ) textoRegre2.SetActive (true);
		}
		else if ( nivelDiario == 2 ) {
			if ( mostrarRegresivas ) textoRegre2.SetActive (true);
		}
		else if ( nivelDiario == 3 ) {
			if ( mostrarRegresivas ) textoRegre3.SetActive (true);
		}
		else if ( nivelDiario == 4 ) {
			if ( mostrarRegresivas ) textoRegre4.SetActive (true);
		}
		else if ( nivelDiario == 5 ) {
			if ( mostrarRegresivas ) textoRegre5.SetActive (true);
		}
		else if ( nivelDiario == 6 ) {
			if ( mostrarRegresivas ) textoRegre6.SetActive (true);
		}
		else if ( nivelDiario == 7 ) {
			if ( mostrarRegresivas ) textoRegre7.SetActive (true);
		}
		else if ( nivelDiario == 8 ) if ( mostrarRegresivas ) textoRegre8.SetActive (true);
	}

	/// <summary>
	/// Both Escape and botonVolverMenu reach this after setting manejadorSonidosCamara.ganoNivel.
	/// </summary>
	public virtual IEnumerator salirHaciaMenu(){
		yield return new WaitForSeconds (0.3f);
		Application.LoadLevel ( "MuestraEscenario" );
	}

	public virtual void botonVolverMenu (){
		manejadorSonidosCamara.ganoNivel = true;
		StartCoroutine (this.salirHaciaMenu());
	}

}

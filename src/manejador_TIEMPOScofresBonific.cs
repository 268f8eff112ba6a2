using UnityEngine;
using UnityEngine.UI;
using BxLib.BxAds;
using System;
using System.Globalization;


[System.Serializable]
public class manejador_TIEMPOScofresBonific : MonoBehaviour {

	[Header ("===SETEO DE OBJETO TEMPORAL =====")]
	[Tooltip ("cada cuanto tiempo quiero que se habilite (esta puesto en horas)")]
	public int cadaHoras;

	[Tooltip ("nombre de ref para este objeto NO REPETIR NOMBRES CON OTROS OBJETOS (se usa para crear variables que tienen que ver con almacenar tiempos restantes PlayerPrefs=>NombreDeObjeto+seteado ynombreDeObjeto+tiempo")]
	public string  nombreDeObjeto;


	public  GameObject bloqueadorBotonCofre;

	public  GameObject brilloFondo;

	public  Text regresivaTiempo;


	public bool cofreHabilitado;

	public GameObject textoRegre;



	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {

		// The first time, or after the "Seteado" key is cleared, stores an unlock time cadaHoras
		// from now.
		if (PlayerPrefs.GetString (nombreDeObjeto + "Seteado") != "SI") {

			seteoProximoCofre ();

}

		// Rechecks the stored time each frame; the chest unlocks once that time has passed.
		decidoSiCofreHabilitado ();
		if (cofreHabilitado) {
		
			bloqueadorBotonCofre.SetActive (false);
			brilloFondo.SetActive (true);
			textoRegre.SetActive (false);

		} else {

			bloqueadorBotonCofre.SetActive (true);
			brilloFondo.SetActive (false);

			textoRegre.SetActive (true);

}

	}

	public virtual void seteoProximoCofre(){
		DateTime now = System.DateTime.Now;
		// The unlock time is local clock time, so changing the device clock moves it.
		DateTime doneTime_1 = now.AddHours (cadaHoras) ;
		// Stored as text in the ISO round-trip format, which Convert.ToDateTime reads back the same
		// whatever the device's language.
		string dateTimeString =  doneTime_1.ToString ("o", CultureInfo.InvariantCulture);
		PlayerPrefs.SetString (nombreDeObjeto + "ProxHabilitacion", dateTimeString);
		PlayerPrefs.SetString (nombreDeObjeto + "Seteado", "SI");

	}

	public virtual void decidoSiCofreHabilitado(){

		var theTimeNow = DateTime.Now;

		// Get the datetime stored from before
		var theDateStored = PlayerPrefs.GetString (nombreDeObjeto + "ProxHabilitacion");

		// Create a datetime object
		var date2 = System.Convert.ToDateTime (theDateStored);

		// Calculate timespan
		var tiempoRestante = date2.Subtract (theTimeNow);



		// Shows hours, minutes and seconds without zero padding; whole days count as hours, so 25
		// hours left shows as 25:0:0.
		regresivaTiempo.text = ((int)tiempoRestante.TotalHours).ToString () + ":" + tiempoRestante.Minutes.ToString () + ":" + tiempoRestante.Seconds.ToString ();
		// Compares against a zero span: the chest is open once the time left is negative.
		if (tiempoRestante < (System.DateTime.Now.Subtract (System.DateTime.Now))) {

			cofreHabilitado = true;

		} else {

			cofreHabilitado = false;
		}
	}

	public virtual void liberarUnCofre ()
	{
		
		// Sets the unlock time to now, so the chest opens on the next check.
		PlayerPrefs.SetString (nombreDeObjeto + "ProxHabilitacion", System.DateTime.Now.ToString ("o", CultureInfo.InvariantCulture));

	}


	/// <summary>
	/// Starts a new wait of cadaHoras from now, normally after the chest is used.
	/// </summary>
	public virtual void setearProxCofre ()
	{
		seteoProximoCofre ();

	}





}

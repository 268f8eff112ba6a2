/*
 * Drives an armory stat panel by showing the selected weapon's current stats and next-level stats
 * as horizontal bars. Every frame, Update takes the weapon name from MENUarmeriaTOON.nombreDeArma
 * and calls actulizoInfoArma, which writes four current and four next-level float fields. Update
 * then reads those fields and stretches eight bar objects in proportion to them. Firearm levels
 * are kept in PlayerPrefs under "<weapon>_nivel" keys and their numbers come from static
 * MANAGER_DATOS fields, while the melee and throwable entries use literal numbers. Each bar's
 * width is its value divided by 100.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class panelInfoArmeria : MonoBehaviour {

	//BARRAS
	public GameObject barraPotencia;
	public GameObject barraPotenciaProx;
	public GameObject barraAlcance;
	/// <summary>
	/// Update scales this object from alcanceProx, so it is the next-level partner of barraAlcance.
	/// </summary>
	public GameObject barraAlcancrox;
	public GameObject barraPresicion;
	public GameObject barraPresicionProx;
	public GameObject barraTiempoRecarga;
	/// <summary>
	/// Update scales this object from tiempoRecargaProx, so it is the next-level partner of
	/// barraTiempoRecarga.
	/// </summary>
	public GameObject barratiempoRecargaProx;

	/// <summary>
	/// Stats of the shown weapon at its stored level. actulizoInfoArma writes them and Update reads
	/// them, and a value of 100 gives a bar scale of exactly 1. They are public, so they appear in
	/// the inspector, but any value set there is overwritten every frame while the current weapon
	/// name matches a case.
	/// </summary>
	public float potencia;
	public float alcance;
	public float presicion;
	public float tiempoRecarga;

	/// <summary>
	/// Stats for the level after the current one, so the gap between each pair of bars is what the
	/// next upgrade adds. At level 5 they repeat the current stats. For knife, grenade, molotov and
	/// rocket they are all 0.
	/// </summary>
	public float potenciaProx;
	public float alcanceProx;
	public float presicionProx;
	public float tiempoRecargaProx;

	public string testigoArma;

	/// <summary>
	/// Fills the fields once before the first frame, so Update's first scaling pass already uses
	/// the selected weapon's numbers and not the inspector values.
	/// </summary>
	public virtual void Start ()
	{
		actulizoInfoArma (MENUarmeriaTOON.nombreDeArma);
	}

	/// <summary>
	/// Repeats the lookup every frame, so a change to MENUarmeriaTOON.nombreDeArma or to a stored
	/// level shows on the next frame without any explicit refresh call. The cost is eight field
	/// copies plus a few PlayerPrefs reads per frame.
	/// </summary>
	public virtual void Update ()
	{
		// This call must stay above the scaling lines, because the bars read the fields it has
		// just written. If the name matches no case, the fields keep the values from the previous
		// call and the bars do not change.
		actulizoInfoArma (MENUarmeriaTOON.nombreDeArma);
		//Barra de potencia
		barraPotencia.transform.localScale = new Vector2 ((potencia/100),1);
		barraPotenciaProx.transform.localScale = new Vector2 ((potenciaProx/100),1);

		// Range pair: alcance drives the current bar and alcanceProx drives barraAlcancrox. A
		// range of 50 draws a half-width bar.
		barraAlcance.transform.localScale = new Vector2 ((alcance/100),1);
		barraAlcancrox.transform.localScale = new Vector2 ((alcanceProx/100),1);

		// Precision pair, scaled the same way as the others. For example, presicion 25 gives an x
		// scale of 0.25.
		barraPresicion.transform.localScale = new Vector2 ((presicion/100),1);
		barraPresicionProx.transform.localScale = new Vector2 ((presicionProx/100),1);

		// Reload-time bars use the same divide-by-100 rule as the others, so a larger
		// tiempoRecarga always gives a longer bar.
		barraTiempoRecarga.transform.localScale = new Vector2 ((tiempoRecarga/100),1);
		barratiempoRecargaProx.transform.localScale = new Vector2 ((tiempoRecargaProx/100),1);
	}

	/// <summary>
	/// Maps a weapon name and its stored level to the eight stat fields and returns nothing. Each
	/// firearm case reads its level from the PlayerPrefs key "&lt;name&gt;_nivel". It then copies
	/// the level-N figures from MANAGER_DATOS into the current fields and the level-N+1 figures
	/// into the Prox fields, capping the Prox figures at level 5. Name matching is exact and
	/// case-sensitive. A name that matches no case, including null, leaves every field untouched.
	/// </summary>
	public virtual void  actulizoInfoArma ( string arma  )
	{
		// Local and reset on every call. The value 0 is only a placeholder until a case assigns
		// the real level.
		int nivel = 0;
		// A C# switch on a string compares by value. A null string matches no case and throws no
		// exception.
		switch(arma)
		{
		case "aksu":

			// PlayerPrefs.GetInt returns 0 for a key that has never been written, so the first
			// time this weapon is shown its level is stored as 1. After that the stored value is
			// nonzero and this line only reads. So although Update calls it every frame, the write
			// happens once per key.
			if (PlayerPrefs.GetInt ("aksu_nivel") == 0) {PlayerPrefs.SetInt ("aksu_nivel", 1);}

			// Reads back the level that was just ensured. The value is 1 on the first visit, or
			// whatever number is currently stored under aksu_nivel.
			nivel=PlayerPrefs.GetInt ("aksu_nivel");
			// Only levels 1 to 5 have cases. A stored value outside that range, such as 6 or -1,
			// matches nothing and leaves all eight fields holding the previous call's numbers.
			switch(nivel)
			{
			// Level 1 takes the current bars from the level-1 figures and the Prox bars from the
			// level-2 figures. Each later case shifts both sources up by one level.
			case 1:
				potencia = MANAGER_DATOS.aksuPotencia1;
				alcance = MANAGER_DATOS.aksuAlcance1;
				presicion = MANAGER_DATOS.aksuPresicion1;
				tiempoRecarga = MANAGER_DATOS.aksuTiempoRecarga1;

				potenciaProx = MANAGER_DATOS.aksuPotencia2;
				alcanceProx = MANAGER_DATOS.aksuAlcance2;
				presicionProx = MANAGER_DATOS.aksuPresicion2;
				tiempoRecargaProx = MANAGER_DATOS.aksuTiempoRecarga2;

				break;
			case 2:
				potencia = MANAGER_DATOS.aksuPotencia2;
				alcance = MANAGER_DATOS.aksuAlcance2;
				presicion = MANAGER_DATOS.aksuPresicion2;
				tiempoRecarga = MANAGER_DATOS.aksuTiempoRecarga2;

				potenciaProx = MANAGER_DATOS.aksuPotencia3;
				alcanceProx = MANAGER_DATOS.aksuAlcance3;
				presicionProx = MANAGER_DATOS.aksuPresicion3;
				tiempoRecargaProx = MANAGER_DATOS.aksuTiempoRecarga3;

				break;
			case 3:
				potencia = MANAGER_DATOS.aksuPotencia3;
				alcance = MANAGER_DATOS.aksuAlcance3;
				presicion = MANAGER_DATOS.aksuPresicion3;
				tiempoRecarga = MANAGER_DATOS.aksuTiempoRecarga3;

				potenciaProx = MANAGER_DATOS.aksuPotencia4;
				alcanceProx = MANAGER_DATOS.aksuAlcance4;
				presicionProx = MANAGER_DATOS.aksuPresicion4;
				tiempoRecargaProx = MANAGER_DATOS.aksuTiempoRecarga4;

				break;
			case 4:
				potencia = MANAGER_DATOS.aksuPotencia4;
				alcance = MANAGER_DATOS.aksuAlcance4;
				presicion = MANAGER_DATOS.aksuPresicion4;
				tiempoRecarga = MANAGER_DATOS.aksuTiempoRecarga4;

				potenciaProx = MANAGER_DATOS.aksuPotencia5;
				alcanceProx = MANAGER_DATOS.aksuAlcance5;
				presicionProx = MANAGER_DATOS.aksuPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.aksuTiempoRecarga5;

				break;
			// At the top level the Prox fields repeat the level-5 figures, so each Prox bar lines
			// up exactly with its current bar and no further upgrade is shown.
			case 5:
				potencia = MANAGER_DATOS.aksuPotencia5;
				alcance = MANAGER_DATOS.aksuAlcance5;
				presicion = MANAGER_DATOS.aksuPresicion5;
				tiempoRecarga = MANAGER_DATOS.aksuTiempoRecarga5;

				potenciaProx = MANAGER_DATOS.aksuPotencia5;
				alcanceProx = MANAGER_DATOS.aksuAlcance5;
				presicionProx = MANAGER_DATOS.aksuPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.aksuTiempoRecarga5;

				break;
			}
			break;
		// Same shape as aksu, using the key fal_nivel and the fal figures. Trace for a stored
		// level of 3: potencia gets falPotencia3 and potenciaProx gets falPotencia4. If
		// falPotencia3 held 40, barraPotencia would get an x scale of 0.4.
		case "fal":


			// This key string is the only link to the stored level. A different spelling would
			// read 0 and create a separate key set to 1.
			if (PlayerPrefs.GetInt ("fal_nivel") == 0) {PlayerPrefs.SetInt ("fal_nivel", 1);}

			nivel=PlayerPrefs.GetInt ("fal_nivel");
			switch(nivel)
			{
			case 1:
				potencia = MANAGER_DATOS.falPotencia1;
				alcance = MANAGER_DATOS.falAlcance1;
				presicion = MANAGER_DATOS.falPresicion1;
				tiempoRecarga = MANAGER_DATOS.falTiempoRecarga1;

				potenciaProx = MANAGER_DATOS.falPotencia2;
				alcanceProx = MANAGER_DATOS.falAlcance2;
				presicionProx = MANAGER_DATOS.falPresicion2;
				tiempoRecargaProx = MANAGER_DATOS.falTiempoRecarga2;

				break;
			case 2:
				potencia = MANAGER_DATOS.falPotencia2;
				alcance = MANAGER_DATOS.falAlcance2;
				presicion = MANAGER_DATOS.falPresicion2;
				tiempoRecarga = MANAGER_DATOS.falTiempoRecarga2;

				potenciaProx = MANAGER_DATOS.falPotencia3;
				alcanceProx = MANAGER_DATOS.falAlcance3;
				presicionProx = MANAGER_DATOS.falPresicion3;
				tiempoRecargaProx = MANAGER_DATOS.falTiempoRecarga3;

				break;
			case 3:
				potencia = MANAGER_DATOS.falPotencia3;
				alcance = MANAGER_DATOS.falAlcance3;
				presicion = MANAGER_DATOS.falPresicion3;
				tiempoRecarga = MANAGER_DATOS.falTiempoRecarga3;

				potenciaProx = MANAGER_DATOS.falPotencia4;
				alcanceProx = MANAGER_DATOS.falAlcance4;
				presicionProx = MANAGER_DATOS.falPresicion4;
				tiempoRecargaProx = MANAGER_DATOS.falTiempoRecarga4;

				break;
			case 4:
				potencia = MANAGER_DATOS.falPotencia4;
				alcance = MANAGER_DATOS.falAlcance4;
				presicion = MANAGER_DATOS.falPresicion4;
				tiempoRecarga = MANAGER_DATOS.falTiempoRecarga4;

				potenciaProx = MANAGER_DATOS.falPotencia5;
				alcanceProx = MANAGER_DATOS.falAlcance5;
				presicionProx = MANAGER_DATOS.falPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.falTiempoRecarga5;

				break;
			// Level 5 for fal also copies the level-5 figures into both sets of fields.
			case 5:
				potencia = MANAGER_DATOS.falPotencia5;
				alcance = MANAGER_DATOS.falAlcance5;
				presicion = MANAGER_DATOS.falPresicion5;
				tiempoRecarga = MANAGER_DATOS.falTiempoRecarga5;

				potenciaProx = MANAGER_DATOS.falPotencia5;
				alcanceProx = MANAGER_DATOS.falAlcance5;
				presicionProx = MANAGER_DATOS.falPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.falTiempoRecarga5;

				break;
			}
			break;
		// Same per-level pattern with spas_nivel. Trace for a stored level of 2: potencia gets
		// spasPotencia2 and potenciaProx gets spasPotencia3, and the other three stats follow the
		// same shift.
		case "spas":


			// The first display of this weapon writes spas_nivel as 1. Later frames only read it.
			if (PlayerPrefs.GetInt ("spas_nivel") == 0) {PlayerPrefs.SetInt ("spas_nivel", 1);}

			nivel=PlayerPrefs.GetInt ("spas_nivel");
			switch(nivel)
			{
			case 1:
				potencia = MANAGER_DATOS.spasPotencia1;
				alcance = MANAGER_DATOS.spasAlcance1;
				presicion = MANAGER_DATOS.spasPresicion1;
				tiempoRecarga = MANAGER_DATOS.spasTiempoRecarga1;

				potenciaProx = MANAGER_DATOS.spasPotencia2;
				alcanceProx = MANAGER_DATOS.spasAlcance2;
				presicionProx = MANAGER_DATOS.spasPresicion2;
				tiempoRecargaProx = MANAGER_DATOS.spasTiempoRecarga2;

				break;
			case 2:
				potencia = MANAGER_DATOS.spasPotencia2;
				alcance = MANAGER_DATOS.spasAlcance2;
				presicion = MANAGER_DATOS.spasPresicion2;
				tiempoRecarga = MANAGER_DATOS.spasTiempoRecarga2;

				potenciaProx = MANAGER_DATOS.spasPotencia3;
				alcanceProx = MANAGER_DATOS.spasAlcance3;
				presicionProx = MANAGER_DATOS.spasPresicion3;
				tiempoRecargaProx = MANAGER_DATOS.spasTiempoRecarga3;

				break;
			case 3:
				potencia = MANAGER_DATOS.spasPotencia3;
				alcance = MANAGER_DATOS.spasAlcance3;
				presicion = MANAGER_DATOS.spasPresicion3;
				tiempoRecarga = MANAGER_DATOS.spasTiempoRecarga3;

				potenciaProx = MANAGER_DATOS.spasPotencia4;
				alcanceProx = MANAGER_DATOS.spasAlcance4;
				presicionProx = MANAGER_DATOS.spasPresicion4;
				tiempoRecargaProx = MANAGER_DATOS.spasTiempoRecarga4;

				break;
			case 4:
				potencia = MANAGER_DATOS.spasPotencia4;
				alcance = MANAGER_DATOS.spasAlcance4;
				presicion = MANAGER_DATOS.spasPresicion4;
				tiempoRecarga = MANAGER_DATOS.spasTiempoRecarga4;

				potenciaProx = MANAGER_DATOS.spasPotencia5;
				alcanceProx = MANAGER_DATOS.spasAlcance5;
				presicionProx = MANAGER_DATOS.spasPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.spasTiempoRecarga5;

				break;
			case 5:
				potencia = MANAGER_DATOS.spasPotencia5;
				alcance = MANAGER_DATOS.spasAlcance5;
				presicion = MANAGER_DATOS.spasPresicion5;
				tiempoRecarga = MANAGER_DATOS.spasTiempoRecarga5;

				potenciaProx = MANAGER_DATOS.spasPotencia5;
				alcanceProx = MANAGER_DATOS.spasAlcance5;
				presicionProx = MANAGER_DATOS.spasPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.spasTiempoRecarga5;

				break;
			}
			break;
		// Same pattern with mac10_nivel. Level 4 is the last step that shows a distinct preview:
		// current figures come from the mac10 level-4 fields and Prox figures from the level-5
		// fields.
		case "mac10":


			if (PlayerPrefs.GetInt ("mac10_nivel") == 0) {PlayerPrefs.SetInt ("mac10_nivel", 1);}

			nivel=PlayerPrefs.GetInt ("mac10_nivel");
			switch(nivel)
			{
			case 1:
				potencia = MANAGER_DATOS.mac10Potencia1;
				alcance = MANAGER_DATOS.mac10Alcance1;
				presicion = MANAGER_DATOS.mac10Presicion1;
				tiempoRecarga = MANAGER_DATOS.mac10TiempoRecarga1;

				potenciaProx = MANAGER_DATOS.mac10Potencia2;
				alcanceProx = MANAGER_DATOS.mac10Alcance2;
				presicionProx = MANAGER_DATOS.mac10Presicion2;
				tiempoRecargaProx = MANAGER_DATOS.mac10TiempoRecarga2;

				break;
			case 2:
				potencia = MANAGER_DATOS.mac10Potencia2;
				alcance = MANAGER_DATOS.mac10Alcance2;
				presicion = MANAGER_DATOS.mac10Presicion2;
				tiempoRecarga = MANAGER_DATOS.mac10TiempoRecarga2;

				potenciaProx = MANAGER_DATOS.mac10Potencia3;
				alcanceProx = MANAGER_DATOS.mac10Alcance3;
				presicionProx = MANAGER_DATOS.mac10Presicion3;
				tiempoRecargaProx = MANAGER_DATOS.mac10TiempoRecarga3;

				break;
			case 3:
				potencia = MANAGER_DATOS.mac10Potencia3;
				alcance = MANAGER_DATOS.mac10Alcance3;
				presicion = MANAGER_DATOS.mac10Presicion3;
				tiempoRecarga = MANAGER_DATOS.mac10TiempoRecarga3;

				potenciaProx = MANAGER_DATOS.mac10Potencia4;
				alcanceProx = MANAGER_DATOS.mac10Alcance4;
				presicionProx = MANAGER_DATOS.mac10Presicion4;
				tiempoRecargaProx = MANAGER_DATOS.mac10TiempoRecarga4;

				break;
			case 4:
				potencia = MANAGER_DATOS.mac10Potencia4;
				alcance = MANAGER_DATOS.mac10Alcance4;
				presicion = MANAGER_DATOS.mac10Presicion4;
				tiempoRecarga = MANAGER_DATOS.mac10TiempoRecarga4;

				potenciaProx = MANAGER_DATOS.mac10Potencia5;
				alcanceProx = MANAGER_DATOS.mac10Alcance5;
				presicionProx = MANAGER_DATOS.mac10Presicion5;
				tiempoRecargaProx = MANAGER_DATOS.mac10TiempoRecarga5;

				break;
			// At level 5 for mac10, the current and Prox figures come from the same fields, so the
			// bar pairs coincide.
			case 5:
				potencia = MANAGER_DATOS.mac10Potencia5;
				alcance = MANAGER_DATOS.mac10Alcance5;
				presicion = MANAGER_DATOS.mac10Presicion5;
				tiempoRecarga = MANAGER_DATOS.mac10TiempoRecarga5;

				potenciaProx = MANAGER_DATOS.mac10Potencia5;
				alcanceProx = MANAGER_DATOS.mac10Alcance5;
				presicionProx = MANAGER_DATOS.mac10Presicion5;
				tiempoRecargaProx = MANAGER_DATOS.mac10TiempoRecarga5;

				break;
			}
			break;
		// Same pattern with g36_nivel. Trace for a stored level of 1: all four current fields take
		// the g36 level-1 figures and all four Prox fields take the level-2 figures.
		case "g36":


			// Seeds g36_nivel with 1 only when GetInt reports 0, so a level stored elsewhere is
			// never lowered here.
			if (PlayerPrefs.GetInt ("g36_nivel") == 0) {PlayerPrefs.SetInt ("g36_nivel", 1);}

			nivel=PlayerPrefs.GetInt ("g36_nivel");
			switch(nivel)
			{
			case 1:
				potencia = MANAGER_DATOS.g36Potencia1;
				alcance = MANAGER_DATOS.g36Alcance1;
				presicion = MANAGER_DATOS.g36Presicion1;
				tiempoRecarga = MANAGER_DATOS.g36TiempoRecarga1;

				potenciaProx = MANAGER_DATOS.g36Potencia2;
				alcanceProx = MANAGER_DATOS.g36Alcance2;
				presicionProx = MANAGER_DATOS.g36Presicion2;
				tiempoRecargaProx = MANAGER_DATOS.g36TiempoRecarga2;

				break;
			case 2:
				potencia = MANAGER_DATOS.g36Potencia2;
				alcance = MANAGER_DATOS.g36Alcance2;
				presicion = MANAGER_DATOS.g36Presicion2;
				tiempoRecarga = MANAGER_DATOS.g36TiempoRecarga2;

				potenciaProx = MANAGER_DATOS.g36Potencia3;
				alcanceProx = MANAGER_DATOS.g36Alcance3;
				presicionProx = MANAGER_DATOS.g36Presicion3;
				tiempoRecargaProx = MANAGER_DATOS.g36TiempoRecarga3;

				break;
			case 3:
				potencia = MANAGER_DATOS.g36Potencia3;
				alcance = MANAGER_DATOS.g36Alcance3;
				presicion = MANAGER_DATOS.g36Presicion3;
				tiempoRecarga = MANAGER_DATOS.g36TiempoRecarga3;

				potenciaProx = MANAGER_DATOS.g36Potencia4;
				alcanceProx = MANAGER_DATOS.g36Alcance4;
				presicionProx = MANAGER_DATOS.g36Presicion4;
				tiempoRecargaProx = MANAGER_DATOS.g36TiempoRecarga4;

				break;
			case 4:
				potencia = MANAGER_DATOS.g36Potencia4;
				alcance = MANAGER_DATOS.g36Alcance4;
				presicion = MANAGER_DATOS.g36Presicion4;
				tiempoRecarga = MANAGER_DATOS.g36TiempoRecarga4;

				potenciaProx = MANAGER_DATOS.g36Potencia5;
				alcanceProx = MANAGER_DATOS.g36Alcance5;
				presicionProx = MANAGER_DATOS.g36Presicion5;
				tiempoRecargaProx = MANAGER_DATOS.g36TiempoRecarga5;

				break;
			case 5:
				potencia = MANAGER_DATOS.g36Potencia5;
				alcance = MANAGER_DATOS.g36Alcance5;
				presicion = MANAGER_DATOS.g36Presicion5;
				tiempoRecarga = MANAGER_DATOS.g36TiempoRecarga5;

				potenciaProx = MANAGER_DATOS.g36Potencia5;
				alcanceProx = MANAGER_DATOS.g36Alcance5;
				presicionProx = MANAGER_DATOS.g36Presicion5;
				tiempoRecargaProx = MANAGER_DATOS.g36TiempoRecarga5;

				break;
			}
			break;
		// Same pattern with glock_nivel. The stored level alone decides which pair of
		// MANAGER_DATOS rows is shown, so changing that key changes the panel on the next frame.
		case "glock":

			if (PlayerPrefs.GetInt ("glock_nivel") == 0) {PlayerPrefs.SetInt ("glock_nivel", 1);}

			nivel=PlayerPrefs.GetInt ("glock_nivel");
			switch(nivel)
			{
			case 1:
				potencia = MANAGER_DATOS.glockPotencia1;
				alcance = MANAGER_DATOS.glockAlcance1;
				presicion = MANAGER_DATOS.glockPresicion1;
				tiempoRecarga = MANAGER_DATOS.glockTiempoRecarga1;

				potenciaProx = MANAGER_DATOS.glockPotencia2;
				alcanceProx = MANAGER_DATOS.glockAlcance2;
				presicionProx = MANAGER_DATOS.glockPresicion2;
				tiempoRecargaProx = MANAGER_DATOS.glockTiempoRecarga2;

				break;
			case 2:
				potencia = MANAGER_DATOS.glockPotencia2;
				alcance = MANAGER_DATOS.glockAlcance2;
				presicion = MANAGER_DATOS.glockPresicion2;
				tiempoRecarga = MANAGER_DATOS.glockTiempoRecarga2;

				potenciaProx = MANAGER_DATOS.glockPotencia3;
				alcanceProx = MANAGER_DATOS.glockAlcance3;
				presicionProx = MANAGER_DATOS.glockPresicion3;
				tiempoRecargaProx = MANAGER_DATOS.glockTiempoRecarga3;

				break;
			case 3:
				potencia = MANAGER_DATOS.glockPotencia3;
				alcance = MANAGER_DATOS.glockAlcance3;
				presicion = MANAGER_DATOS.glockPresicion3;
				tiempoRecarga = MANAGER_DATOS.glockTiempoRecarga3;

				potenciaProx = MANAGER_DATOS.glockPotencia4;
				alcanceProx = MANAGER_DATOS.glockAlcance4;
				presicionProx = MANAGER_DATOS.glockPresicion4;
				tiempoRecargaProx = MANAGER_DATOS.glockTiempoRecarga4;

				break;
			case 4:
				potencia = MANAGER_DATOS.glockPotencia4;
				alcance = MANAGER_DATOS.glockAlcance4;
				presicion = MANAGER_DATOS.glockPresicion4;
				tiempoRecarga = MANAGER_DATOS.glockTiempoRecarga4;

				potenciaProx = MANAGER_DATOS.glockPotencia5;
				alcanceProx = MANAGER_DATOS.glockAlcance5;
				presicionProx = MANAGER_DATOS.glockPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.glockTiempoRecarga5;

				break;
			// When glock is at level 5, the Prox fields duplicate the current ones.
			case 5:
				potencia = MANAGER_DATOS.glockPotencia5;
				alcance = MANAGER_DATOS.glockAlcance5;
				presicion = MANAGER_DATOS.glockPresicion5;
				tiempoRecarga = MANAGER_DATOS.glockTiempoRecarga5;

				potenciaProx = MANAGER_DATOS.glockPotencia5;
				alcanceProx = MANAGER_DATOS.glockAlcance5;
				presicionProx = MANAGER_DATOS.glockPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.glockTiempoRecarga5;

				break;
			}

			break;
		// Same pattern with mp5k_nivel. Trace for a stored level of 3: current figures come from
		// the mp5k level-3 fields and Prox figures from the level-4 fields.
		case "mp5k":
			if (PlayerPrefs.GetInt ("mp5k_nivel") == 0) {PlayerPrefs.SetInt ("mp5k_nivel", 1);}

			nivel=PlayerPrefs.GetInt ("mp5k_nivel");
			switch(nivel)
			{
			case 1:
				potencia = MANAGER_DATOS.mp5kPotencia1;
				alcance = MANAGER_DATOS.mp5kAlcance1;
				presicion = MANAGER_DATOS.mp5kPresicion1;
				tiempoRecarga = MANAGER_DATOS.mp5kTiempoRecarga1;

				potenciaProx = MANAGER_DATOS.mp5kPotencia2;
				alcanceProx = MANAGER_DATOS.mp5kAlcance2;
				presicionProx = MANAGER_DATOS.mp5kPresicion2;
				tiempoRecargaProx = MANAGER_DATOS.mp5kTiempoRecarga2;

				break;
			case 2:
				potencia = MANAGER_DATOS.mp5kPotencia2;
				alcance = MANAGER_DATOS.mp5kAlcance2;
				presicion = MANAGER_DATOS.mp5kPresicion2;
				tiempoRecarga = MANAGER_DATOS.mp5kTiempoRecarga2;

				potenciaProx = MANAGER_DATOS.mp5kPotencia3;
				alcanceProx = MANAGER_DATOS.mp5kAlcance3;
				presicionProx = MANAGER_DATOS.mp5kPresicion3;
				tiempoRecargaProx = MANAGER_DATOS.mp5kTiempoRecarga3;

				break;
			case 3:
				potencia = MANAGER_DATOS.mp5kPotencia3;
				alcance = MANAGER_DATOS.mp5kAlcance3;
				presicion = MANAGER_DATOS.mp5kPresicion3;
				tiempoRecarga =MANAGER_DATOS.mp5kTiempoRecarga3;

				potenciaProx = MANAGER_DATOS.mp5kPotencia4;
				alcanceProx = MANAGER_DATOS.mp5kAlcance4;
				presicionProx = MANAGER_DATOS.mp5kPresicion4;
				tiempoRecargaProx = MANAGER_DATOS.mp5kTiempoRecarga4;
				break;
			case 4:
				potencia = MANAGER_DATOS.mp5kPotencia4;
				alcance = MANAGER_DATOS.mp5kAlcance4;
				presicion = MANAGER_DATOS.mp5kPresicion4;
				tiempoRecarga = MANAGER_DATOS.mp5kTiempoRecarga4;

				potenciaProx = MANAGER_DATOS.mp5kPotencia5;
				alcanceProx = MANAGER_DATOS.mp5kAlcance5;
				presicionProx = MANAGER_DATOS.mp5kPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.mp5kTiempoRecarga5;
				break;
			// When mp5k is at level 5, both field sets take the level-5 figures.
			case 5:
				potencia = MANAGER_DATOS.mp5kPotencia5;
				alcance = MANAGER_DATOS.mp5kAlcance5;
				presicion = MANAGER_DATOS.mp5kPresicion5;
				tiempoRecarga = MANAGER_DATOS.mp5kTiempoRecarga5;

				potenciaProx = MANAGER_DATOS.mp5kPotencia5;
				alcanceProx = MANAGER_DATOS.mp5kAlcance5;
				presicionProx = MANAGER_DATOS.mp5kPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.mp5kTiempoRecarga5;
				break;
			}
			break;
		// Same pattern with ak47_nivel. Each case writes all eight fields, so nothing from a
		// previously shown weapon survives a matched level.
		case "ak47":


			// Initializes ak47_nivel to 1 on the first visit, as the other firearm cases do for
			// their own keys.
			if (PlayerPrefs.GetInt ("ak47_nivel") == 0) {PlayerPrefs.SetInt ("ak47_nivel", 1);}

			nivel=PlayerPrefs.GetInt ("ak47_nivel");
			switch(nivel)
			{
			case 1:
				potencia = MANAGER_DATOS.ak47Potencia1;
				alcance = MANAGER_DATOS.ak47Alcance1;
				presicion = MANAGER_DATOS.ak47Presicion1;
				tiempoRecarga = MANAGER_DATOS.ak47TiempoRecarga1;

				potenciaProx = MANAGER_DATOS.ak47Potencia2;
				alcanceProx = MANAGER_DATOS.ak47Alcance2;
				presicionProx = MANAGER_DATOS.ak47Presicion2;
				tiempoRecargaProx = MANAGER_DATOS.ak47TiempoRecarga2;

				break;
			case 2:
				potencia = MANAGER_DATOS.ak47Potencia2;
				alcance = MANAGER_DATOS.ak47Alcance2;
				presicion = MANAGER_DATOS.ak47Presicion2;
				tiempoRecarga = MANAGER_DATOS.ak47TiempoRecarga2;

				potenciaProx = MANAGER_DATOS.ak47Potencia3;
				alcanceProx = MANAGER_DATOS.ak47Alcance3;
				presicionProx = MANAGER_DATOS.ak47Presicion3;
				tiempoRecargaProx = MANAGER_DATOS.ak47TiempoRecarga3;

				break;
			case 3:
				potencia = MANAGER_DATOS.ak47Potencia3;
				alcance = MANAGER_DATOS.ak47Alcance3;
				presicion = MANAGER_DATOS.ak47Presicion3;
				tiempoRecarga = MANAGER_DATOS.ak47TiempoRecarga3;

				potenciaProx = MANAGER_DATOS.ak47Potencia4;
				alcanceProx = MANAGER_DATOS.ak47Alcance4;
				presicionProx = MANAGER_DATOS.ak47Presicion4;
				tiempoRecargaProx = MANAGER_DATOS.ak47TiempoRecarga4;

				break;
			case 4:
				potencia = MANAGER_DATOS.ak47Potencia4;
				alcance = MANAGER_DATOS.ak47Alcance4;
				presicion = MANAGER_DATOS.ak47Presicion4;
				tiempoRecarga = MANAGER_DATOS.ak47TiempoRecarga4;

				potenciaProx = MANAGER_DATOS.ak47Potencia5;
				alcanceProx = MANAGER_DATOS.ak47Alcance5;
				presicionProx = MANAGER_DATOS.ak47Presicion5;
				tiempoRecargaProx = MANAGER_DATOS.ak47TiempoRecarga5;

				break;
			case 5:
				potencia = MANAGER_DATOS.ak47Potencia5;
				alcance = MANAGER_DATOS.ak47Alcance5;
				presicion = MANAGER_DATOS.ak47Presicion5;
				tiempoRecarga = MANAGER_DATOS.ak47TiempoRecarga5;

				potenciaProx = MANAGER_DATOS.ak47Potencia5;
				alcanceProx = MANAGER_DATOS.ak47Alcance5;
				presicionProx = MANAGER_DATOS.ak47Presicion5;
				tiempoRecargaProx = MANAGER_DATOS.ak47TiempoRecarga5;

				break;
			}
			break;
		// Same pattern with uzi_nivel. Trace for a stored level of 4: uziPotencia4 goes to
		// potencia and uziPotencia5 to potenciaProx.
		case "uzi":
			if (PlayerPrefs.GetInt ("uzi_nivel") == 0) {PlayerPrefs.SetInt ("uzi_nivel", 1);}

			nivel=PlayerPrefs.GetInt ("uzi_nivel");
			switch(nivel)
			{
			case 1:
				potencia = MANAGER_DATOS.uziPotencia1;
				alcance = MANAGER_DATOS.uziAlcance1;
				presicion = MANAGER_DATOS.uziPresicion1;
				tiempoRecarga = MANAGER_DATOS.uziTiempoRecarga1;

				potenciaProx = MANAGER_DATOS.uziPotencia2;
				alcanceProx = MANAGER_DATOS.uziAlcance2;
				presicionProx = MANAGER_DATOS.uziPresicion2;
				tiempoRecargaProx = MANAGER_DATOS.uziTiempoRecarga2;

				break;
			case 2:
				potencia = MANAGER_DATOS.uziPotencia2;
				alcance = MANAGER_DATOS.uziAlcance2;
				presicion = MANAGER_DATOS.uziPresicion2;
				tiempoRecarga = MANAGER_DATOS.uziTiempoRecarga2;

				potenciaProx = MANAGER_DATOS.uziPotencia3;
				alcanceProx = MANAGER_DATOS.uziAlcance3;
				presicionProx = MANAGER_DATOS.uziPresicion3;
				tiempoRecargaProx = MANAGER_DATOS.uziTiempoRecarga3;

				break;
			case 3:
				potencia = MANAGER_DATOS.uziPotencia3;
				alcance = MANAGER_DATOS.uziAlcance3;
				presicion = MANAGER_DATOS.uziPresicion3;
				tiempoRecarga = MANAGER_DATOS.uziTiempoRecarga3;

				potenciaProx = MANAGER_DATOS.uziPotencia4;
				alcanceProx = MANAGER_DATOS.uziAlcance4;
				presicionProx = MANAGER_DATOS.uziPresicion4;
				tiempoRecargaProx = MANAGER_DATOS.uziTiempoRecarga4;

				break;
			case 4:
				potencia = MANAGER_DATOS.uziPotencia4;
				alcance = MANAGER_DATOS.uziAlcance4;
				presicion = MANAGER_DATOS.uziPresicion4;
				tiempoRecarga = MANAGER_DATOS.uziTiempoRecarga4;

				potenciaProx = MANAGER_DATOS.uziPotencia5;
				alcanceProx = MANAGER_DATOS.uziAlcance5;
				presicionProx = MANAGER_DATOS.uziPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.uziTiempoRecarga5;

				break;
			// When uzi is at level 5, the Prox bars mirror the current bars.
			case 5:
				potencia = MANAGER_DATOS.uziPotencia5;
				alcance = MANAGER_DATOS.uziAlcance5;
				presicion = MANAGER_DATOS.uziPresicion5;
				tiempoRecarga = MANAGER_DATOS.uziTiempoRecarga5;

				potenciaProx = MANAGER_DATOS.uziPotencia5;
				alcanceProx = MANAGER_DATOS.uziAlcance5;
				presicionProx = MANAGER_DATOS.uziPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.uziTiempoRecarga5;

				break;
			}

			break;
		// Same pattern with deserteagle_nivel. The name to match is the exact lowercase string
		// deserteagle, with no space.
		case "deserteagle":

			if (PlayerPrefs.GetInt ("deserteagle_nivel") == 0) {PlayerPrefs.SetInt ("deserteagle_nivel", 1);}

			nivel=PlayerPrefs.GetInt ("deserteagle_nivel");
			switch(nivel)
			{
			case 1:
				potencia = MANAGER_DATOS.deserteaglePotencia1;
				alcance = MANAGER_DATOS.deserteagleAlcance1;
				presicion = MANAGER_DATOS.deserteaglePresicion1;
				tiempoRecarga = MANAGER_DATOS.deserteagleTiempoRecarga1;

				potenciaProx = MANAGER_DATOS.deserteaglePotencia2;
				alcanceProx = MANAGER_DATOS.deserteagleAlcance2;
				presicionProx = MANAGER_DATOS.deserteaglePresicion2;
				tiempoRecargaProx = MANAGER_DATOS.deserteagleTiempoRecarga2;

				break;
			case 2:
				potencia = MANAGER_DATOS.deserteaglePotencia2;
				alcance = MANAGER_DATOS.deserteagleAlcance2;
				presicion = MANAGER_DATOS.deserteaglePresicion2;
				tiempoRecarga = MANAGER_DATOS.deserteagleTiempoRecarga2;

				potenciaProx = MANAGER_DATOS.deserteaglePotencia3;
				alcanceProx = MANAGER_DATOS.deserteagleAlcance3;
				presicionProx = MANAGER_DATOS.deserteaglePresicion3;
				tiempoRecargaProx = MANAGER_DATOS.deserteagleTiempoRecarga3;

				break;
			case 3:
				potencia = MANAGER_DATOS.deserteaglePotencia3;
				alcance = MANAGER_DATOS.deserteagleAlcance3;
				presicion = MANAGER_DATOS.deserteaglePresicion3;
				tiempoRecarga =MANAGER_DATOS.deserteagleTiempoRecarga3;

				potenciaProx = MANAGER_DATOS.deserteaglePotencia4;
				alcanceProx = MANAGER_DATOS.deserteagleAlcance4;
				presicionProx = MANAGER_DATOS.deserteaglePresicion4;
				tiempoRecargaProx = MANAGER_DATOS.deserteagleTiempoRecarga4;
				break;
			case 4:
				potencia =  MANAGER_DATOS.deserteaglePotencia4 ;
				alcance = MANAGER_DATOS.deserteagleAlcance4;
				presicion =MANAGER_DATOS.deserteaglePresicion4;
				tiempoRecarga =MANAGER_DATOS.deserteagleTiempoRecarga4;

				potenciaProx = MANAGER_DATOS.deserteaglePotencia5;
				alcanceProx = MANAGER_DATOS.deserteagleAlcance5;
				presicionProx = MANAGER_DATOS.deserteaglePresicion5;
				tiempoRecargaProx = MANAGER_DATOS.deserteagleTiempoRecarga5;

				break;
			// At level 5 for deserteagle, both the current and Prox fields read the level-5
			// figures.
			case 5:
				potencia =  MANAGER_DATOS.deserteaglePotencia5 ;
				alcance = MANAGER_DATOS.deserteagleAlcance5;
				presicion =MANAGER_DATOS.deserteaglePresicion5;
				tiempoRecarga =MANAGER_DATOS.deserteagleTiempoRecarga5;

				potenciaProx = MANAGER_DATOS.deserteaglePotencia5;
				alcanceProx = MANAGER_DATOS.deserteagleAlcance5;
				presicionProx = MANAGER_DATOS.deserteaglePresicion5;
				tiempoRecargaProx = MANAGER_DATOS.deserteagleTiempoRecarga5;

				break;
			}
			break;
		// Same pattern with ssg3000_nivel. Trace for a stored level of 2: current figures come
		// from the ssg3000 level-2 fields and Prox figures from the level-3 fields.
		case "ssg3000":

			if (PlayerPrefs.GetInt ("ssg3000_nivel") == 0) {PlayerPrefs.SetInt ("ssg3000_nivel", 1);}

			nivel=PlayerPrefs.GetInt ("ssg3000_nivel");
			switch(nivel)
			{
			case 1:
				potencia = MANAGER_DATOS.ssg3000Potencia1;
				alcance = MANAGER_DATOS.ssg3000Alcance1;
				presicion = MANAGER_DATOS.ssg3000Presicion1;
				tiempoRecarga = MANAGER_DATOS.ssg3000TiempoRecarga1;

				potenciaProx = MANAGER_DATOS.ssg3000Potencia2;
				alcanceProx = MANAGER_DATOS.ssg3000Alcance2;
				presicionProx = MANAGER_DATOS.ssg3000Presicion2;
				tiempoRecargaProx = MANAGER_DATOS.ssg3000TiempoRecarga2;

				break;
			case 2:
				potencia = MANAGER_DATOS.ssg3000Potencia2;
				alcance = MANAGER_DATOS.ssg3000Alcance2;
				presicion = MANAGER_DATOS.ssg3000Presicion2;
				tiempoRecarga = MANAGER_DATOS.ssg3000TiempoRecarga2;

				potenciaProx = MANAGER_DATOS.ssg3000Potencia3;
				alcanceProx = MANAGER_DATOS.ssg3000Alcance3;
				presicionProx = MANAGER_DATOS.ssg3000Presicion3;
				tiempoRecargaProx = MANAGER_DATOS.ssg3000TiempoRecarga3;

				break;
			case 3:
				potencia = MANAGER_DATOS.ssg3000Potencia3;
				alcance = MANAGER_DATOS.ssg3000Alcance3;
				presicion = MANAGER_DATOS.ssg3000Presicion3;
				tiempoRecarga =MANAGER_DATOS.ssg3000TiempoRecarga3;

				potenciaProx = MANAGER_DATOS.ssg3000Potencia4;
				alcanceProx = MANAGER_DATOS.ssg3000Alcance4;
				presicionProx = MANAGER_DATOS.ssg3000Presicion4;
				tiempoRecargaProx = MANAGER_DATOS.ssg3000TiempoRecarga4;
				break;
			case 4:
				potencia = MANAGER_DATOS.ssg3000Potencia4;
				alcance = MANAGER_DATOS.ssg3000Alcance4;
				presicion = MANAGER_DATOS.ssg3000Presicion4;
				tiempoRecarga =MANAGER_DATOS.ssg3000TiempoRecarga4;

				potenciaProx = MANAGER_DATOS.ssg3000Potencia5;
				alcanceProx = MANAGER_DATOS.ssg3000Alcance5;
				presicionProx = MANAGER_DATOS.ssg3000Presicion5;
				tiempoRecargaProx = MANAGER_DATOS.ssg3000TiempoRecarga5;

				break;
			// When ssg3000 is at level 5, the current and Prox bars overlap.
			case 5:
				potencia = MANAGER_DATOS.ssg3000Potencia5;
				alcance = MANAGER_DATOS.ssg3000Alcance5;
				presicion = MANAGER_DATOS.ssg3000Presicion5;
				tiempoRecarga = MANAGER_DATOS.ssg3000TiempoRecarga5;

				potenciaProx = MANAGER_DATOS.ssg3000Potencia5;
				alcanceProx = MANAGER_DATOS.ssg3000Alcance5;
				presicionProx = MANAGER_DATOS.ssg3000Presicion5;
				tiempoRecargaProx = MANAGER_DATOS.ssg3000TiempoRecarga5;

				break;
			}
			break;
		// Same pattern with svd_nivel. A stored level above 5 matches no case here and leaves the
		// earlier numbers on screen.
		case "svd":

			if (PlayerPrefs.GetInt ("svd_nivel") == 0) {PlayerPrefs.SetInt ("svd_nivel", 1);}

			nivel=PlayerPrefs.GetInt ("svd_nivel");
			switch(nivel)
			{
			case 1:
				potencia = MANAGER_DATOS.svdPotencia1;
				alcance = MANAGER_DATOS.svdAlcance1;
				presicion = MANAGER_DATOS.svdPresicion1;
				tiempoRecarga = MANAGER_DATOS.svdTiempoRecarga1;

				potenciaProx = MANAGER_DATOS.svdPotencia2;
				alcanceProx = MANAGER_DATOS.svdAlcance2;
				presicionProx = MANAGER_DATOS.svdPresicion2;
				tiempoRecargaProx = MANAGER_DATOS.svdTiempoRecarga2;

				break;
			case 2:
				potencia = MANAGER_DATOS.svdPotencia2;
				alcance = MANAGER_DATOS.svdAlcance2;
				presicion = MANAGER_DATOS.svdPresicion2;
				tiempoRecarga = MANAGER_DATOS.svdTiempoRecarga2;

				potenciaProx = MANAGER_DATOS.svdPotencia3;
				alcanceProx = MANAGER_DATOS.svdAlcance3;
				presicionProx = MANAGER_DATOS.svdPresicion3;
				tiempoRecargaProx = MANAGER_DATOS.svdTiempoRecarga3;

				break;
			case 3:
				potencia = MANAGER_DATOS.svdPotencia3;
				alcance = MANAGER_DATOS.svdAlcance3;
				presicion = MANAGER_DATOS.svdPresicion3;
				tiempoRecarga =MANAGER_DATOS.svdTiempoRecarga3;

				potenciaProx = MANAGER_DATOS.svdPotencia4;
				alcanceProx = MANAGER_DATOS.svdAlcance4;
				presicionProx = MANAGER_DATOS.svdPresicion4;
				tiempoRecargaProx = MANAGER_DATOS.svdTiempoRecarga4;
				break;
			case 4:
				potencia = MANAGER_DATOS.svdPotencia4;
				alcance = MANAGER_DATOS.svdAlcance4;
				presicion = MANAGER_DATOS.svdPresicion4;
				tiempoRecarga =MANAGER_DATOS.svdTiempoRecarga4;

				potenciaProx = MANAGER_DATOS.svdPotencia5;
				alcanceProx = MANAGER_DATOS.svdAlcance5;
				presicionProx = MANAGER_DATOS.svdPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.svdTiempoRecarga5;

				break;
			// When svd is at level 5, the Prox fields repeat the current ones.
			case 5:
				potencia = MANAGER_DATOS.svdPotencia5;
				alcance = MANAGER_DATOS.svdAlcance5;
				presicion = MANAGER_DATOS.svdPresicion5;
				tiempoRecarga = MANAGER_DATOS.svdTiempoRecarga5;

				potenciaProx = MANAGER_DATOS.svdPotencia5;
				alcanceProx = MANAGER_DATOS.svdAlcance5;
				presicionProx = MANAGER_DATOS.svdPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.svdTiempoRecarga5;

				break;
			}
			break;
		// Same pattern with rpg_nivel. All four stats for each level are looked up separately, so
		// each bar can move by a different amount per upgrade.
		case "rpg":

			if (PlayerPrefs.GetInt ("rpg_nivel") == 0) {PlayerPrefs.SetInt ("rpg_nivel", 1);}

			nivel=PlayerPrefs.GetInt ("rpg_nivel");
			switch(nivel)
			{
			case 1:
				potencia = MANAGER_DATOS.rpgPotencia1;
				alcance = MANAGER_DATOS.rpgAlcance1;
				presicion = MANAGER_DATOS.rpgPresicion1;
				tiempoRecarga = MANAGER_DATOS.rpgTiempoRecarga1;

				potenciaProx = MANAGER_DATOS.rpgPotencia2;
				alcanceProx = MANAGER_DATOS.rpgAlcance2;
				presicionProx = MANAGER_DATOS.rpgPresicion2;
				tiempoRecargaProx = MANAGER_DATOS.rpgTiempoRecarga2;

				break;
			case 2:
				potencia = MANAGER_DATOS.rpgPotencia2;
				alcance = MANAGER_DATOS.rpgAlcance2;
				presicion = MANAGER_DATOS.rpgPresicion2;
				tiempoRecarga = MANAGER_DATOS.rpgTiempoRecarga2;

				potenciaProx = MANAGER_DATOS.rpgPotencia3;
				alcanceProx = MANAGER_DATOS.rpgAlcance3;
				presicionProx = MANAGER_DATOS.rpgPresicion3;
				tiempoRecargaProx = MANAGER_DATOS.rpgTiempoRecarga3;

				break;
			case 3:
				potencia = MANAGER_DATOS.rpgPotencia3;
				alcance = MANAGER_DATOS.rpgAlcance3;
				presicion = MANAGER_DATOS.rpgPresicion3;
				tiempoRecarga =MANAGER_DATOS.rpgTiempoRecarga3;

				potenciaProx = MANAGER_DATOS.rpgPotencia4;
				alcanceProx = MANAGER_DATOS.rpgAlcance4;
				presicionProx = MANAGER_DATOS.rpgPresicion4;
				tiempoRecargaProx = MANAGER_DATOS.rpgTiempoRecarga4;
				break;
			case 4:
				potencia = MANAGER_DATOS.rpgPotencia4;
				alcance = MANAGER_DATOS.rpgAlcance4;
				presicion = MANAGER_DATOS.rpgPresicion4;
				tiempoRecarga = MANAGER_DATOS.rpgTiempoRecarga4;

				potenciaProx = MANAGER_DATOS.rpgPotencia5;
				alcanceProx = MANAGER_DATOS.rpgAlcance5;
				presicionProx = MANAGER_DATOS.rpgPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.rpgTiempoRecarga5;

				break;
			// When rpg is at level 5, both field sets take the rpg level-5 figures.
			case 5:
				potencia = MANAGER_DATOS.rpgPotencia5;
				alcance = MANAGER_DATOS.rpgAlcance5;
				presicion = MANAGER_DATOS.rpgPresicion5;
				tiempoRecarga = MANAGER_DATOS.rpgTiempoRecarga5;

				potenciaProx = MANAGER_DATOS.rpgPotencia5;
				alcanceProx = MANAGER_DATOS.rpgAlcance5;
				presicionProx = MANAGER_DATOS.rpgPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.rpgTiempoRecarga5;

				break;
			}
			break;
		// Same pattern with pkm_nivel. Trace for a stored level of 1: current figures come from
		// the pkm level-1 fields and Prox figures from the level-2 fields.
		case "pkm":

			if (PlayerPrefs.GetInt ("pkm_nivel") == 0) {PlayerPrefs.SetInt ("pkm_nivel", 1);}

			nivel=PlayerPrefs.GetInt ("pkm_nivel");
			switch(nivel)
			{
			case 1:
				potencia = MANAGER_DATOS.pkmPotencia1;
				alcance = MANAGER_DATOS.pkmAlcance1;
				presicion = MANAGER_DATOS.pkmPresicion1;
				tiempoRecarga = MANAGER_DATOS.pkmTiempoRecarga1;

				potenciaProx = MANAGER_DATOS.pkmPotencia2;
				alcanceProx = MANAGER_DATOS.pkmAlcance2;
				presicionProx = MANAGER_DATOS.pkmPresicion2;
				tiempoRecargaProx = MANAGER_DATOS.pkmTiempoRecarga2;

				break;
			case 2:
				potencia = MANAGER_DATOS.pkmPotencia2;
				alcance = MANAGER_DATOS.pkmAlcance2;
				presicion = MANAGER_DATOS.pkmPresicion2;
				tiempoRecarga = MANAGER_DATOS.pkmTiempoRecarga2;

				potenciaProx = MANAGER_DATOS.pkmPotencia3;
				alcanceProx = MANAGER_DATOS.pkmAlcance3;
				presicionProx = MANAGER_DATOS.pkmPresicion3;
				tiempoRecargaProx = MANAGER_DATOS.pkmTiempoRecarga3;

				break;
			case 3:
				potencia = MANAGER_DATOS.pkmPotencia3;
				alcance = MANAGER_DATOS.pkmAlcance3;
				presicion = MANAGER_DATOS.pkmPresicion3;
				tiempoRecarga =MANAGER_DATOS.pkmTiempoRecarga3;

				potenciaProx = MANAGER_DATOS.pkmPotencia4;
				alcanceProx = MANAGER_DATOS.pkmAlcance4;
				presicionProx = MANAGER_DATOS.pkmPresicion4;
				tiempoRecargaProx = MANAGER_DATOS.pkmTiempoRecarga4;
				break;
			case 4:
				potencia = MANAGER_DATOS.pkmPotencia4;
				alcance = MANAGER_DATOS.pkmAlcance4;
				presicion = MANAGER_DATOS.pkmPresicion4;
				tiempoRecarga = MANAGER_DATOS.pkmTiempoRecarga4;

				potenciaProx = MANAGER_DATOS.pkmPotencia5;
				alcanceProx = MANAGER_DATOS.pkmAlcance5;
				presicionProx = MANAGER_DATOS.pkmPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.pkmTiempoRecarga5;

				break;
			// When pkm is at level 5, the current and Prox bars coincide.
			case 5:
				potencia = MANAGER_DATOS.pkmPotencia5;
				alcance = MANAGER_DATOS.pkmAlcance5;
				presicion = MANAGER_DATOS.pkmPresicion5;
				tiempoRecarga = MANAGER_DATOS.pkmTiempoRecarga5;

				potenciaProx = MANAGER_DATOS.pkmPotencia5;
				alcanceProx = MANAGER_DATOS.pkmAlcance5;
				presicionProx = MANAGER_DATOS.pkmPresicion5;
				tiempoRecargaProx = MANAGER_DATOS.pkmTiempoRecarga5;

				break;
			}
			break;

	//ARMAS CUERPO A CUERPO

		case "knife":

			// Stores knife_nivel as 1 when it is missing, as the firearm cases do. However, only
			// level 1 has a case, and its numbers are literals rather than MANAGER_DATOS fields.
			// If knife_nivel held any other value, no case would match and the fields would keep
			// their previous values.
			if (PlayerPrefs.GetInt ("knife_nivel") == 0) {PlayerPrefs.SetInt ("knife_nivel", 1);}

			nivel=PlayerPrefs.GetInt ("knife_nivel");
			switch(nivel)
			{
			case 1:
				// The literal stats 10, 0, 50 and 40 give bar scales of 0.1, 0, 0.5 and 0.4. The
				// range bar therefore has zero width.
				potencia = 10;
				alcance = 0;
				presicion =50;
				tiempoRecarga = 40;

				// Setting every next-level value to 0 collapses all four Prox bars to zero width,
				// so no upgrade preview is drawn.
				potenciaProx = 0;
				alcanceProx = 0;
				presicionProx = 0;
				tiempoRecargaProx = 0;

				break;
			}
			break;

		//ARMAS ACCESORIOS

		case "grenade":
			// Grenade has no stored level: nivel is forced to 1, so the inner switch always takes
			// case 1, and PlayerPrefs is neither read nor written.
			nivel=1;
			switch(nivel)
			{
			case 1:
				// The values 80, 20, 20 and 20 become scales of 0.8, 0.2, 0.2 and 0.2.
				potencia = 80;
				alcance = 20;
				presicion = 20;
				tiempoRecarga = 20;
			
				// With zero next-level values, the Prox bars disappear for this item.
				potenciaProx = 0;
				alcanceProx = 0;
				presicionProx = 0;
				tiempoRecargaProx = 0;
				break;
			}
		
			break;
		// Same fixed-level shape as grenade, with no PlayerPrefs access.
		case "molotov":
			nivel=1;
			switch(nivel)
			{
			case 1:
				// The values 75, 20, 25 and 20 give scales of 0.75, 0.2, 0.25 and 0.2, and all
				// Prox bars are at zero.
				potencia =75;
				alcance =20;
				presicion =25;
				tiempoRecarga =20;

				potenciaProx = 0;
				alcanceProx = 0;
				presicionProx = 0;
				tiempoRecargaProx = 0;
				break;
			}
			break;
		// Also fixed at level 1. Its range of 50 gives a half-width range bar, against 0.2 for
		// grenade and molotov.
		case "rocket":
			nivel=1;
			switch(nivel)
			{
			case 1:
				// The other stats, 80, 20 and 20, match grenade, so only the range bar tells the
				// two apart.
				potencia = 80;
				alcance = 50;
				presicion = 20;
				tiempoRecarga = 20;

				potenciaProx = 0;
				alcanceProx = 0;
				presicionProx = 0;
				tiempoRecargaProx = 0;
				break;
			}
			// The outer switch has no default branch, so a name not listed above leaves all eight
			// fields exactly as they were before the call.
			break;

		}

	}
}

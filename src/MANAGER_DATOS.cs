/*
 * Keeps game-wide data in public static fields, so one copy is shared by every instance and every
 * caller for the whole session. The data covers the weapon name in each of two slots, the chosen
 * mission and area, enemy energy, a daily reward flag, and a fixed table of weapon stats with five
 * levels per weapon. On start the component keeps its object alive across scene loads and compares
 * the saved last-access date with now to decide the daily reward. Static helpers store slot
 * choices in PlayerPrefs and pick the enemy energy for the saved level.
 */
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class MANAGER_DATOS : MonoBehaviour
{
	/// <summary>
	/// Static fields never show in Unity's Inspector, whatever attributes they carry, so every
	/// value in this class is set only from code or by its initializer.
	/// </summary>
	[NonSerialized]	[Header("===>TOON SNIPER")]	public static string armaRanura1;
	/// <summary>
	/// Written together with the PlayerPrefs key "armaRanura2" by actualizoArmasEnRanura when slot
	/// 2 is chosen; within this class nothing else assigns it.
	/// </summary>
	[NonSerialized]	public static string armaRanura2;
	[NonSerialized]	public static int powerArmaSeleccionada;
	[NonSerialized]	public static int cantidadBalasDeCargador;
	//EnemigoHUD
	[NonSerialized]	public static int energiaEnemigos;
	/// <summary>
	/// Unlike the static fields around it, this is a per-instance serialized field, so each copy of
	/// the component in a scene carries its own value set in the Inspector.
	/// </summary>
	public int mision;
	//TABLE DE MISIONES
	[NonSerialized]	public static int Mision_Selec_Jugador;
	[NonSerialized]	public static bool Mision_selec_EsEspecial;
	[NonSerialized]	public static int Num_Mision_Especial;
	[NonSerialized]	public static int nivEspArea;
	[NonSerialized]	public static string areaDeJugador;
	public string area;
	[NonSerialized]	public static string misionJugador_texto;
	public string mision_text;
	//RECOMPENSA DIARIA
	[NonSerialized]	public static bool pagar_Recompensa_diria;
	
	//SETEO DE VALORES PARA TODAS LAS ARMAS
	[NonSerialized][Header("===>VALORES PRESETEADOS PARA ARMAS")]
	[Header("===>aksu //ametralladora")]
	public static int aksuPotencia1= 10;
	/// <summary>
	/// Preset stats follow the name pattern weapon + stat + level, with levels 1 to 5 and four
	/// stats per weapon. This is the same shape of key that recuperarValorArma builds, e.g. "aksu"
	/// + "Potencia" + "2" matches this field.
	/// </summary>
	[NonSerialized]	public static int aksuPotencia2 = 15;
	[NonSerialized]	public static int aksuPotencia3 = 20;
	[NonSerialized]	public static int aksuPotencia4 = 25;
	[NonSerialized]	public static int aksuPotencia5 = 30;
	
	/// <summary>
	/// Not every column rises with level; for example spasAlcance4 is 36 and spasAlcance5 is 35.
	/// Code that compares levels by these values cannot assume they increase.
	/// </summary>
	[NonSerialized]	public static int aksuAlcance1 = 35;
	[NonSerialized]	public static int aksuAlcance2 = 37;
	[NonSerialized]	public static int aksuAlcance3 = 41;
	[NonSerialized]	public static int aksuAlcance4 = 43;
	[NonSerialized]	public static int aksuAlcance5 = 45;
	
	[NonSerialized]	public static int aksuPresicion1 = 30;
	[NonSerialized]	public static int aksuPresicion2 = 35;
	[NonSerialized]	public static int aksuPresicion3 = 38;
	[NonSerialized]	public static int aksuPresicion4 = 42;
	[NonSerialized]	public static int aksuPresicion5 = 49;
	
	/// <summary>
	/// Reload times are floats initialized from whole-number literals, which C# converts
	/// implicitly, so 35 is stored as 35.0f.
	/// </summary>
	[NonSerialized]	public static float aksuTiempoRecarga1 = 35;
	[NonSerialized]	public static float aksuTiempoRecarga2 = 36;
	[NonSerialized]	public static float aksuTiempoRecarga3 = 37;
	[NonSerialized]	public static float aksuTiempoRecarga4 = 37;
	[NonSerialized]	public static float aksuTiempoRecarga5 = 38;
	
	/// <summary>
	/// The Header attribute applies to the field declared on the next line, since the attributes on
	/// this line and the declaration below form one member.
	/// </summary>
	[NonSerialized][Header("===>fal")]
	public static int falPotencia1 = 15;
	[NonSerialized]	public static int falPotencia2 = 20;
	[NonSerialized]	public static int falPotencia3 = 25;
	[NonSerialized]	public static int falPotencia4 = 35;
	[NonSerialized]	public static int falPotencia5 = 38;
	
	[NonSerialized]	public static int falAlcance1 = 32;
	[NonSerialized]	public static int falAlcance2 = 42;
	[NonSerialized]	public static int falAlcance3 = 45;
	[NonSerialized]	public static int falAlcance4 = 48;
	[NonSerialized]	public static int falAlcance5 = 50;
	
	[NonSerialized]	public static int falPresicion1 = 35;
	[NonSerialized]	public static int falPresicion2 = 40;
	[NonSerialized]	public static int falPresicion3 = 45;
	[NonSerialized]	public static int falPresicion4 = 50;
	[NonSerialized]	public static int falPresicion5 = 55;
	
	[NonSerialized]	public static float falTiempoRecarga1 = 38;
	[NonSerialized]	public static float falTiempoRecarga2 = 40;
	[NonSerialized]	public static float falTiempoRecarga3 = 42;
	[NonSerialized]	public static float falTiempoRecarga4 = 45;
	[NonSerialized]	public static float falTiempoRecarga5 = 47;
	
	//spas
	[NonSerialized][Header("===>spas")]
	public static int spasPotencia1 = 20;
	[NonSerialized]	public static int spasPotencia2 = 25;
	[NonSerialized]	public static int spasPotencia3 = 30;
	[NonSerialized]	public static int spasPotencia4 = 35;
	[NonSerialized]	public static int spasPotencia5 = 40;
	
	[NonSerialized]	public static int spasAlcance1 = 26;
	[NonSerialized]	public static int spasAlcance2 = 28;
	[NonSerialized]	public static int spasAlcance3 = 31;
	[NonSerialized]	public static int spasAlcance4 = 36;
	[NonSerialized]	public static int spasAlcance5 = 35;
	 
	[NonSerialized]	public static int spasPresicion1 = 20;
	[NonSerialized]	public static int spasPresicion2 = 25;
	[NonSerialized]	public static int spasPresicion3 = 30;
	[NonSerialized]	public static int spasPresicion4 = 35;
	[NonSerialized]	public static int spasPresicion5 = 49;
	
	[NonSerialized]	public static float spasTiempoRecarga1 = 33;
	[NonSerialized]	public static float spasTiempoRecarga2 = 35;
	[NonSerialized]	public static float spasTiempoRecarga3 = 37;
	[NonSerialized]	public static float spasTiempoRecarga4 = 39;
	[NonSerialized]	public static float spasTiempoRecarga5 = 40;	
	
	//mac10
	[NonSerialized][Header("===>mac10")]
	public static int mac10Potencia1 = 15;
	[NonSerialized]	public static int mac10Potencia2 = 20;
	[NonSerialized]	public static int mac10Potencia3 = 25;
	[NonSerialized]	public static int mac10Potencia4 = 30;
	[NonSerialized]	public static int mac10Potencia5 = 40;
	
	[NonSerialized]	public static int mac10Alcance1 = 30;
	[NonSerialized]	public static int mac10Alcance2 = 32;
	[NonSerialized]	public static int mac10Alcance3 = 34;
	[NonSerialized]	public static int mac10Alcance4 = 36;
	[NonSerialized]	public static int mac10Alcance5 = 35;
	 
	[NonSerialized]	public static int mac10Presicion1 = 32;
	[NonSerialized]	public static int mac10Presicion2 = 36;
	[NonSerialized]	public static int mac10Presicion3 = 42;
	[NonSerialized]	public static int mac10Presicion4 = 45;
	[NonSerialized]	public static int mac10Presicion5 = 50;
	
	[NonSerialized]	public static float mac10TiempoRecarga1 = 35;
	[NonSerialized]	public static float mac10TiempoRecarga2 = 40;
	[NonSerialized]	public static float mac10TiempoRecarga3 = 42;
	[NonSerialized]	public static float mac10TiempoRecarga4 = 48;
	[NonSerialized]	public static float mac10TiempoRecarga5 = 50;		
	
	//g36	
	[NonSerialized][Header("===>g36")]
	public static int g36Potencia1 = 20;
	[NonSerialized]	public static int g36Potencia2 = 25;
	[NonSerialized]	public static int g36Potencia3 = 30;
	[NonSerialized]	public static int g36Potencia4 = 32;
	[NonSerialized]	public static int g36Potencia5 = 45;
	
	[NonSerialized]	public static int g36Alcance1 = 40;
	[NonSerialized]	public static int g36Alcance2 = 42;
	[NonSerialized]	public static int g36Alcance3 = 45;
	[NonSerialized]	public static int g36Alcance4 = 50;
	[NonSerialized]	public static int g36Alcance5 = 52;
	 
	[NonSerialized]	public static int g36Presicion1 = 34;
	[NonSerialized]	public static int g36Presicion2 = 36;
	[NonSerialized]	public static int g36Presicion3 = 42;
	[NonSerialized]	public static int g36Presicion4 = 45;
	[NonSerialized]	public static int g36Presicion5 = 50;
	
	[NonSerialized]	public static float g36TiempoRecarga1 = 38;
	[NonSerialized]	public static float g36TiempoRecarga2 = 42;
	[NonSerialized]	public static float g36TiempoRecarga3 = 50;
	[NonSerialized]	public static float g36TiempoRecarga4 = 52;
	[NonSerialized]	public static float g36TiempoRecarga5 = 55;	
	
	//glock18	
	[NonSerialized][Header("===>glock")]
	public static int glockPotencia1 = 5;
	[NonSerialized]	public static int glockPotencia2 = 10;
	[NonSerialized]	public static int glockPotencia3 = 15;
	[NonSerialized]	public static int glockPotencia4 = 25;
	[NonSerialized]	public static int glockPotencia5 = 30;

	[NonSerialized]	public static int glockAlcance1 = 30;
	[NonSerialized]	public static int glockAlcance2 = 32;
	[NonSerialized]	public static int glockAlcance3 = 34;
	[NonSerialized]	public static int glockAlcance4 = 36;
	/// <summary>
	/// The glock Alcance and Presicion rows hold the same five numbers as the mac10 rows, so
	/// editing one weapon's row leaves the other's unchanged.
	/// </summary>
	[NonSerialized]	public static int glockAlcance5 = 35;

	[NonSerialized]	public static int glockPresicion1 = 32;
	[NonSerialized]	public static int glockPresicion2 = 36;
	[NonSerialized]	public static int glockPresicion3 = 42;
	[NonSerialized]	public static int glockPresicion4 = 45;
	[NonSerialized]	public static int glockPresicion5 = 50;

	[NonSerialized]	public static float glockTiempoRecarga1 = 20;
	[NonSerialized]	public static float glockTiempoRecarga2 = 25;
	[NonSerialized]	public static float glockTiempoRecarga3 = 30;
	[NonSerialized]	public static float glockTiempoRecarga4 = 36;
	[NonSerialized]	public static float glockTiempoRecarga5 = 38;		
	
	
	//mp5k		
	[NonSerialized][Header("===>mp5k")]
	public static int mp5kPotencia1 = 20;
	[NonSerialized]	public static int mp5kPotencia2 = 25;
	[NonSerialized]	public static int mp5kPotencia3 = 30;
	[NonSerialized]	public static int mp5kPotencia4 = 40;
	[NonSerialized]	public static int mp5kPotencia5 = 45;
	
	[NonSerialized]	public static int mp5kAlcance1 = 40;
	[NonSerialized]	public static int mp5kAlcance2 = 45;
	[NonSerialized]	public static int mp5kAlcance3 = 50;
	[NonSerialized]	public static int mp5kAlcance4 = 52;
	[NonSerialized]	public static int mp5kAlcance5 = 55;
	 
	[NonSerialized]	public static int mp5kPresicion1 = 44;
	[NonSerialized]	public static int mp5kPresicion2 = 50;
	[NonSerialized]	public static int mp5kPresicion3 = 54;
	[NonSerialized]	public static int mp5kPresicion4 = 60;
	[NonSerialized]	public static int mp5kPresicion5 = 64;
	
	[NonSerialized]	public static float mp5kTiempoRecarga1 = 50;
	[NonSerialized]	public static float mp5kTiempoRecarga2 = 55;
	[NonSerialized]	public static float mp5kTiempoRecarga3 = 60;
	[NonSerialized]	public static float mp5kTiempoRecarga4 = 64;
	[NonSerialized]	public static float mp5kTiempoRecarga5 = 66;	
	
	//ak47	
	[NonSerialized]	[Header("===>ak47")]
	public static int ak47Potencia1 = 35;
	[NonSerialized]	public static int ak47Potencia2 = 40;
	[NonSerialized]	public static int ak47Potencia3 = 45;
	[NonSerialized]	public static int ak47Potencia4 = 50;
	[NonSerialized]	public static int ak47Potencia5 = 55;
	
	[NonSerialized]	public static int ak47Alcance1 = 45;
	[NonSerialized]	public static int ak47Alcance2 = 50;
	[NonSerialized]	public static int ak47Alcance3 = 52;
	[NonSerialized]	public static int ak47Alcance4 = 56;
	[NonSerialized]	public static int ak47Alcance5 = 60;
	 
	[NonSerialized]	public static int ak47Presicion1 = 35;
	[NonSerialized]	public static int ak47Presicion2 = 40;
	[NonSerialized]	public static int ak47Presicion3 = 45;
	[NonSerialized]	public static int ak47Presicion4 = 54;
	[NonSerialized]	public static int ak47Presicion5 = 58;
	
	[NonSerialized]	public static float ak47TiempoRecarga1 = 35;
	[NonSerialized]	public static float ak47TiempoRecarga2 = 45;
	[NonSerialized]	public static float ak47TiempoRecarga3 = 50;
	[NonSerialized]	public static float ak47TiempoRecarga4 = 60;
	[NonSerialized]	public static float ak47TiempoRecarga5 = 62;
	
	//uzi	
	[NonSerialized][Header("===>uzi")]
	public static int uziPotencia1 = 40;
	[NonSerialized]	public static int uziPotencia2 = 45;
	[NonSerialized]	public static int uziPotencia3 = 48;
	[NonSerialized]	public static int uziPotencia4 = 50;
	[NonSerialized]	public static int uziPotencia5 = 55;
	
	[NonSerialized]	public static int uziAlcance1 = 42;
	[NonSerialized]	public static int uziAlcance2 = 50;
	[NonSerialized]	public static int uziAlcance3 = 56;
	[NonSerialized]	public static int uziAlcance4 = 58;
	[NonSerialized]	public static int uziAlcance5 = 62;
	 
	[NonSerialized]	public static int uziPresicion1 = 40;
	[NonSerialized]	public static int uziPresicion2 = 45;
	[NonSerialized]	public static int uziPresicion3 = 49;
	[NonSerialized]	public static int uziPresicion4 = 54;
	[NonSerialized]	public static int uziPresicion5 = 58;
	
	[NonSerialized]	public static float uziTiempoRecarga1 = 40;
	[NonSerialized]	public static float uziTiempoRecarga2 = 46;
	[NonSerialized]	public static float uziTiempoRecarga3 = 55;
	[NonSerialized]	public static float uziTiempoRecarga4 = 60;
	[NonSerialized]	public static float uziTiempoRecarga5 = 62;
		
	
	//deserteagle	
	[NonSerialized][Header("===deserteagle")]
	public static int deserteaglePotencia1 = 20;
	[NonSerialized]	public static int deserteaglePotencia2 = 25;
	[NonSerialized]	public static int deserteaglePotencia3 = 30;
	[NonSerialized]	public static int deserteaglePotencia4 = 35;
	[NonSerialized]	public static int deserteaglePotencia5 = 45;
	
	[NonSerialized]	public static int deserteagleAlcance1 = 38;
	[NonSerialized]	public static int deserteagleAlcance2 = 45;
	[NonSerialized]	public static int deserteagleAlcance3 = 52;
	[NonSerialized]	public static int deserteagleAlcance4 = 56;
	[NonSerialized]	public static int deserteagleAlcance5 = 60;
	 
	[NonSerialized]	public static int deserteaglePresicion1 = 45;
	[NonSerialized]	public static int deserteaglePresicion2 = 55;
	[NonSerialized]	public static int deserteaglePresicion3 = 56;
	[NonSerialized]	public static int deserteaglePresicion4 = 54;
	/// <summary>
	/// Precision here drops from 56 at level 3 to 54 at level 4 before rising again to 58 at level
	/// 5.
	/// </summary>
	[NonSerialized]	public static int deserteaglePresicion5 = 58;
	
	[NonSerialized]	public static float deserteagleTiempoRecarga1 = 35;
	[NonSerialized]	public static float deserteagleTiempoRecarga2 = 45;
	[NonSerialized]	public static float deserteagleTiempoRecarga3 = 50;
	[NonSerialized]	public static float deserteagleTiempoRecarga4 = 60;
	[NonSerialized]	public static float deserteagleTiempoRecarga5 = 62;		
	
	//ssg3000	
	[NonSerialized][Header("===ssg3000")]
	public static int ssg3000Potencia1 = 10;
	[NonSerialized]	public static int ssg3000Potencia2 = 15;
	[NonSerialized]	public static int ssg3000Potencia3 = 20;
	[NonSerialized]	public static int ssg3000Potencia4 = 30;
	[NonSerialized]	public static int ssg3000Potencia5 = 35;
	
	/// <summary>
	/// The ssg3000 and svd rows hold the largest Alcance and Presicion values in the table; svd is
	/// highest at every level, e.g. 90 at level 5.
	/// </summary>
	[NonSerialized]	public static int ssg3000Alcance1 = 70;
	[NonSerialized]	public static int ssg3000Alcance2 = 75;
	[NonSerialized]	public static int ssg3000Alcance3 = 78;
	[NonSerialized]	public static int ssg3000Alcance4 = 82;
	[NonSerialized]	public static int ssg3000Alcance5 = 85;
	 
	[NonSerialized]	public static int ssg3000Presicion1 = 62;
	[NonSerialized]	public static int ssg3000Presicion2 = 65;
	[NonSerialized]	public static int ssg3000Presicion3 = 70;
	[NonSerialized]	public static int ssg3000Presicion4 = 75;
	[NonSerialized]	public static int ssg3000Presicion5 = 80;
	
	[NonSerialized]	public static float ssg3000TiempoRecarga1 = 20;
	[NonSerialized]	public static float ssg3000TiempoRecarga2 = 25;
	[NonSerialized]	public static float ssg3000TiempoRecarga3 = 27;
	[NonSerialized]	public static float ssg3000TiempoRecarga4 = 30;
	[NonSerialized]	public static float ssg3000TiempoRecarga5 = 40;			
	
	//svd	
	[NonSerialized][Header("===svd")]
	public static int svdPotencia1 = 20;
	[NonSerialized]	public static int svdPotencia2 = 25;
	[NonSerialized]	public static int svdPotencia3 = 30;
	[NonSerialized]	public static int svdPotencia4 = 40;
	[NonSerialized]	public static int svdPotencia5 = 50;
	
	[NonSerialized]	public static int svdAlcance1 = 75;
	[NonSerialized]	public static int svdAlcance2 = 80;
	[NonSerialized]	public static int svdAlcance3 = 85;
	[NonSerialized]	public static int svdAlcance4 = 87;
	[NonSerialized]	public static int svdAlcance5 = 90;
	 
	[NonSerialized]	public static int svdPresicion1 = 70;
	[NonSerialized]	public static int svdPresicion2 = 75;
	[NonSerialized]	public static int svdPresicion3 = 80;
	[NonSerialized]	public static int svdPresicion4 = 85;
	[NonSerialized]	public static int svdPresicion5 = 90;
	
	[NonSerialized]	public static float svdTiempoRecarga1 = 25;
	[NonSerialized]	public static float svdTiempoRecarga2 = 30;
	[NonSerialized]	public static float svdTiempoRecarga3 = 35;
	[NonSerialized]	public static float svdTiempoRecarga4 = 40;
	[NonSerialized]	public static float svdTiempoRecarga5 = 60;	
	//rpg	
	[NonSerialized][Header("===rpg")]
	public static int rpgPotencia1 = 80;
	/// <summary>
	/// At every level rpg has the highest Potencia in the table and the lowest Presicion, e.g.
	/// level 1 gives 80 and 10.
	/// </summary>
	[NonSerialized]	public static int rpgPotencia2 = 85;
	[NonSerialized]	public static int rpgPotencia3 = 90;
	[NonSerialized]	public static int rpgPotencia4 = 92;
	[NonSerialized]	public static int rpgPotencia5 = 95;
	
	[NonSerialized]	public static int rpgAlcance1 = 45;
	[NonSerialized]	public static int rpgAlcance2 = 50;
	[NonSerialized]	public static int rpgAlcance3 = 52;
	[NonSerialized]	public static int rpgAlcance4 = 56;
	[NonSerialized]	public static int rpgAlcance5 = 60;
	 
	[NonSerialized]	public static int rpgPresicion1 = 10;
	[NonSerialized]	public static int rpgPresicion2 = 15;
	[NonSerialized]	public static int rpgPresicion3 = 18;
	[NonSerialized]	public static int rpgPresicion4 = 20;
	[NonSerialized]	public static int rpgPresicion5 = 25;
	
	[NonSerialized]	public static float rpgTiempoRecarga1 = 35;
	[NonSerialized]	public static float rpgTiempoRecarga2 = 45;
	[NonSerialized]	public static float rpgTiempoRecarga3 = 50;
	[NonSerialized]	public static float rpgTiempoRecarga4 = 60;
	[NonSerialized]	public static float rpgTiempoRecarga5 = 62;		
	//pkm	
	[NonSerialized][Header("===pkm")]
	public static int pkmPotencia1 = 60;
	[NonSerialized]	public static int pkmPotencia2 = 68;
	[NonSerialized]	public static int pkmPotencia3 = 72;
	[NonSerialized]	public static int pkmPotencia4 = 75;
	[NonSerialized]	public static int pkmPotencia5 = 80;
	
	[NonSerialized]	public static int pkmAlcance1 = 60;
	[NonSerialized]	public static int pkmAlcance2 = 65;
	[NonSerialized]	public static int pkmAlcance3 = 68;
	[NonSerialized]	public static int pkmAlcance4 = 70;
	[NonSerialized]	public static int pkmAlcance5 = 75;
	 
	[NonSerialized]	public static int pkmPresicion1 = 20;
	[NonSerialized]	public static int pkmPresicion2 = 25;
	[NonSerialized]	public static int pkmPresicion3 = 30;
	[NonSerialized]	public static int pkmPresicion4 = 40;
	[NonSerialized]	public static int pkmPresicion5 = 50;
	
	/// <summary>
	/// The pkm reload values, 80 to 95, are the largest TiempoRecarga values of any weapon at each
	/// level.
	/// </summary>
	[NonSerialized]	public static float pkmTiempoRecarga1 = 80;
	[NonSerialized]	public static float pkmTiempoRecarga2 = 85;
	[NonSerialized]	public static float pkmTiempoRecarga3 = 88;
	[NonSerialized]	public static float pkmTiempoRecarga4 = 90;
	[NonSerialized]	public static float pkmTiempoRecarga5 = 95;	
	

	/// <summary>
	/// Runs once when the component first becomes active. It makes the object persistent and then
	/// runs the daily reward check, so the flag is ready before any later scene loads.
	/// </summary>
	public virtual void Start()
	{
		// DontDestroyOnLoad works on root GameObjects, so this component should sit on an object
		// with no parent for the data holder to survive scene changes.
		DontDestroyOnLoad(gameObject);
	
		tiempoDedeUltIngreso();
	}
	
	public virtual void Update()
	{
		
	}
	
	
	/// <summary>
	/// Decides the daily reward by subtracting the saved last-access date from the current local
	/// time and checking the whole days in the difference.
	/// </summary>
	public virtual void tiempoDedeUltIngreso()
	{
		
		// On the very first run the key is missing, GetString returns an empty string, today's
		// date is stored, and the difference is zero days, so a new player never gets the reward
		// on the first launch.
		//CREO LA PREFS SI LA FECHA ES NULA 
		if( PlayerPrefs.GetString("FechaUltimoAcceso")==string.Empty )
			PlayerPrefs.SetString("FechaUltimoAcceso", DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
		
			
		
		//ASIGNO STRING Y LE HAGO LA CONVERSION
		string fechaDeBD = PlayerPrefs.GetString("FechaUltimoAcceso");
		// The date is written in the ISO round-trip format, which Convert.ToDateTime reads the same
		// under any culture, so a change of the device's language or date format between launches
		// reads the same date. A date an earlier build saved in the culture's own format still
		// reads under that culture.
		DateTime fecGuardadaEnBD = Convert.ToDateTime(fechaDeBD);
		
		//COMPARO
		DateTime fechaDelMomento = DateTime.Now;
		
		
		// TimeSpan.Days counts only full 24-hour periods and drops the rest. A date saved
		// yesterday at 22:00 and checked today at 08:00 gives 10 hours, which is 0 days and no
		// reward, while 25 hours gives 1. If the device clock moved back, the difference is
		// negative and no reward is given.
		if ((fechaDelMomento.Subtract(fecGuardadaEnBD).Days)>=1)
			{
			
			pagar_Recompensa_diria = true;	
			// The stored date moves forward only when a reward is paid, so the next day is counted
			// from this payment rather than from the last launch. For example, after a payment at
			// 09:00, a launch at 08:00 the next day is 23 hours later and pays nothing.
			PlayerPrefs.SetString("FechaUltimoAcceso", DateTime.Now.ToString("o", CultureInfo.InvariantCulture));
			
			
			
			}
	}
	

	
	//METODOS PROPIOS
	public static  void actualizoArmasEnRanura( int numRanura,   string arma)
	{
		// Only slot numbers 1 and 2 are handled; any other number leaves both the static fields
		// and the saved prefs unchanged.
		if(numRanura == 1)
		{
			
		armaRanura1 = arma;
		// PlayerPrefs keeps the value in memory at once, but Unity writes it to disk on
		// PlayerPrefs.Save or on a normal application quit.
		PlayerPrefs.SetString("armaRanura1", arma);
		}else if(numRanura == 2)
		{
			armaRanura2 = arma;
			PlayerPrefs.SetString("armaRanura2", arma);
		}
	}
	
	/// <summary>
	/// Reacts only to a weapon name equal to "aksu", using an ordinal, case-sensitive comparison;
	/// any other name falls through and the method returns without reading anything.
	/// </summary>
	public static  void valoresActualesArma(string arma)
	{
		if(arma == "aksu")
		{
			// Reads the key weapon + "Nivel", e.g. "aksuNivel", which is a different key from the
			// weapon + "_nivel" read in recuperarValorArma. GetInt gives 0 when the key is absent,
			// and 0 matches none of the branches.
			int nivel = PlayerPrefs.GetInt(arma + "Nivel");
			if(nivel==1)
			{}
			else if(nivel==2)
			{}
			else if(nivel==3)
			{}
			else if(nivel==4)
			{}
			else if(nivel==5)
			{}
		}
	}	
	
	/// <summary>
	/// An instance method, unlike the static helpers, so it is called through a component
	/// reference. GetInt returns 0 for a weapon with no saved level, which yields a key ending in 0
	/// that no preset field name uses.
	/// </summary>
	public virtual void recuperarValorArma(string nombreArma, string valorBuscado)
	{
	
		// The key is built as weapon name + stat name + the weapon's saved level, e.g.
		// "fal" + "Alcance" + "3" gives "falAlcance3", the same shape as the preset field names.
		string claveValor = nombreArma + valorBuscado + PlayerPrefs.GetInt(nombreArma + "_nivel").ToString();
		
		
	}
	
	// ENEMIGOS HUD
	public static int  actualizarEnergiaEnemigos()
	{
		// One local per level 1 to 40, all currently 10, so every handled level yields 10.
		// Changing the energy for one level means editing that level's local below.
		int energia1 = 10;
		int energia2 = 10;
		int energia3 = 10;
		int energia4 = 10;
		int energia5 = 10;
		int energia6 = 10;
		int energia7 = 10;
		int energia8 = 10;
		int energia9 = 10;
		int energia10 = 10;
		int energia11 = 10;
		int energia12 = 10;
		int energia13 = 10;
		int energia14 = 10;
		int energia15 = 10;
		int energia16 = 10;
		int energia17 = 10;
		int energia18 = 10;
		int energia19 = 10;
		int energia20 = 10;
		int energia21 = 10;
		int energia22 = 10;
		int energia23 = 10;
		int energia24 = 10;
		int energia25 = 10;
		int energia26 = 10;
		int energia27 = 10;
		int energia28 = 10;
		int energia29 = 10;
		int energia30 = 10;
		int energia31 = 10;
		int energia32 = 10;
		int energia33 = 10;
		int energia34 = 10;
		int energia35 = 10;
		int energia36 = 10;
		int energia37 = 10;
		int energia38 = 10;
		int energia39 = 10;
		int energia40 =10;

		
		// The level comes from the PlayerPrefs key "nivel", which is 0 when absent. Any value
		// outside 1 to 40 matches no branch, so the static field keeps its previous value: 0 in a
		// fresh session, or 10 if an earlier call matched.
		int nivel = PlayerPrefs.GetInt("nivel");
		if(nivel == 1)
		{ energiaEnemigos = energia1;}
		else if(nivel == 2)
		{ energiaEnemigos = energia2;}
		else if(nivel == 3)
		{ energiaEnemigos = energia3;}
		else if(nivel == 4)
		{ energiaEnemigos = energia4;}
		else if(nivel == 5)
		{ energiaEnemigos = energia5;}
		else if(nivel == 6)
		{ energiaEnemigos = energia6;}
		else if(nivel == 7)
		{ energiaEnemigos = energia7;}
		else if(nivel == 8)
		{ energiaEnemigos = energia8;}
		else if(nivel == 9)
		{ energiaEnemigos = energia9;}
		else if(nivel == 10)
		{ energiaEnemigos =  energia10;}
		else if(nivel == 11)
		{energiaEnemigos = energia11;}
		else if(nivel == 12)
		{energiaEnemigos = energia12;}
		else if(nivel == 13)
		{energiaEnemigos = energia13;}
		else if(nivel == 14)
		{energiaEnemigos = energia14;}
		else if(nivel == 15)
		{ energiaEnemigos = energia15;}
		else if(nivel == 16)
		{ energiaEnemigos = energia16;}
		else if(nivel == 17)
		{ energiaEnemigos = energia17;}
		else if(nivel == 18)
		{ energiaEnemigos = energia18;}
		else if(nivel == 19)
		{ energiaEnemigos = energia19;}
		else if(nivel == 20)
		{ energiaEnemigos = energia20;}
		else if(nivel == 21)
		{energiaEnemigos = energia21;}
		else if(nivel == 22)
		{energiaEnemigos = energia22;}
		else if(nivel == 23)
		{energiaEnemigos = energia23;}
		else if(nivel == 24)
		{energiaEnemigos = energia24;}
		else if(nivel == 25)
		{ energiaEnemigos = energia25;}
		else if(nivel == 26)
		{ energiaEnemigos = energia26;}
		else if(nivel == 27)
		{ energiaEnemigos = energia27;}
		else if(nivel == 28)
		{ energiaEnemigos = energia28;}
		else if(nivel == 29)
		{ energiaEnemigos = energia29;}
		else if(nivel == 30)
		{ energiaEnemigos = energia30;}
		else if(nivel == 31)
		{ energiaEnemigos = energia31;}
		else if(nivel == 32)
		{ energiaEnemigos = energia32;}
		else if(nivel == 33)
		{ energiaEnemigos = energia33;}
		else if(nivel == 34)
		{ energiaEnemigos = energia34;}
		else if(nivel == 35)
		{ energiaEnemigos = energia35;}
		else if(nivel == 36)
		{energiaEnemigos = energia36;}
		else if(nivel == 37)
		{energiaEnemigos = energia37;}
		else if(nivel == 38)
		{energiaEnemigos = energia38;}
		else if(nivel == 39)
		{energiaEnemigos = energia39;}
		else if(nivel == 40)
		{energiaEnemigos = energia40;}
		
		// The result is both stored in the static field and returned, so a caller can use the
		// return value or read energiaEnemigos afterwards and get the same number.
		return energiaEnemigos;
	}
}

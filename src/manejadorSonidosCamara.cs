/*
 * Plays one-shot sounds on this object's AudioSource when other code asks for them. A request is
 * one of the static flags below, matched to the inspector clip of the same role. Because the flags
 * are static, every instance shares them. The first instance to update in a frame consumes a flag,
 * and repeated requests before that Update give a single play.
 */
using UnityEngine;

/// <summary>
/// The camera's sound handler. Any script raises one of the static flags; the next frame clears
/// it and plays its clip once, only when fxSound is "SI".
/// </summary>
[System.Serializable]
public class manejadorSonidosCamara : MonoBehaviour {

	/// <summary>
	/// Static, so they keep their value across scene loads. A flag raised while no instance is
	/// running waits until the next instance updates.
	/// </summary>
	[System.NonSerialized] public static bool bloqueado;
	[System.NonSerialized] public static bool compra;
	[System.NonSerialized] public static bool decirAdvanceNow;
	[System.NonSerialized] public static bool decirGoGoGo;
	[System.NonSerialized] public static bool decirNextPoint;
	[System.NonSerialized] public static bool ganoNivel;
	[System.NonSerialized] public static bool huboCargaArma;
	[System.NonSerialized] public static bool huboDisparo;
	[System.NonSerialized] public static bool huboDisparoSimple;
	[System.NonSerialized] public static bool huboExplosion;
	[System.NonSerialized] public static bool huboMuerteEspecial;
	[System.NonSerialized] public static bool huboPaso;
	[System.NonSerialized] public static bool huboSelecNivel;
	[System.NonSerialized] public static bool recibioDisparo;

	[Header ("=== SONIDOS")]
	public AudioClip sonidoBloqueado;
	public AudioClip sonidoCompra;
	public AudioClip sonidoAdvanceNow;
	public AudioClip sonidoGoGoGo;
	public AudioClip sonidoNextPoint;
	public AudioClip sonidoGanoNivel;
	public AudioClip sonidoCargaArma;
	public AudioClip sonidoDisparo;
	public AudioClip sonidoDisparoSimple;
	public AudioClip sonidoExplosion;
	public AudioClip sonidoMuerteEspecial;
	public AudioClip sonidoPaso;
	public AudioClip sonidoSelecNivel;
	public AudioClip sonidoRecibioDisparo;

	public virtual void Update () {

		// Each flag is cleared before sonar runs, so it is used up even when effects are off and
		// nothing plays. Several flags raised together all play in the same frame, overlaid by
		// PlayOneShot.
		if (bloqueado) { bloqueado = false; sonar (sonidoBloqueado); }
		if (compra) { compra = false; sonar (sonidoCompra); }
		if (decirAdvanceNow) { decirAdvanceNow = false; sonar (sonidoAdvanceNow); }
		if (decirGoGoGo) { decirGoGoGo = false; sonar (sonidoGoGoGo); }
		if (decirNextPoint) { decirNextPoint = false; sonar (sonidoNextPoint); }
		if (ganoNivel) { ganoNivel = false; sonar (sonidoGanoNivel); }
		if (huboCargaArma) { huboCargaArma = false; sonar (sonidoCargaArma); }
		if (huboDisparo) { huboDisparo = false; sonar (sonidoDisparo); }
		if (huboDisparoSimple) { huboDisparoSimple = false; sonar (sonidoDisparoSimple); }
		if (huboExplosion) { huboExplosion = false; sonar (sonidoExplosion); }
		if (huboMuerteEspecial) { huboMuerteEspecial = false; sonar (sonidoMuerteEspecial); }
		if (huboPaso) { huboPaso = false; sonar (sonidoPaso); }
		if (huboSelecNivel) { huboSelecNivel = false; sonar (sonidoSelecNivel); }
		if (recibioDisparo) { recibioDisparo = false; sonar (sonidoRecibioDisparo); }

	}

	public virtual void sonar (AudioClip sonido) {
		// The preference is read on every call. An unsaved key gives GetString's default, which is
		// not "SI", so sound stays off until "SI" is stored. A volume scale of 1 plays the clip at
		// the source's own volume.
		if (PlayerPrefs.GetString ("fxSound") == "SI")
			GetComponent<AudioSource> ().PlayOneShot (sonido, 1);
	}
}

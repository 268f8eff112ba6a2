/*
 * Shows a bonus chest and pays out random rewards when it is collected. entregarCofre only raises
 * a flag. The next Update sees it, clears the text, plays the appearance sound and shows the chest
 * with its collect button. cobrarRecompensa hides that button and runs the entregarRegalos
 * coroutine, which opens the chest, rolls each reward and credits it straight into PlayerPrefs,
 * shows it for a moment, and closes the chest after the last one. Every sound plays only when the
 * "fxSound" preference is "SI", and reward captions come from GetLanguageValue with one key per
 * reward type.
 */
using System;
using System.Collections;
using BxLib.BxAds;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class SISTEMA_COFREbonificacion : MonoBehaviour
{
	public AudioClip ruidoCofreAparece;

	public AudioClip ruidoCofreSeAbre;

	public AudioClip ruidoPremioAparece;

	/// <summary>
	/// Set by entregarCofre and cleared by Update, so each call shows the chest once, on the next
	/// frame.
	/// </summary>
	public bool entregarCofreBonificacion;

	public GameObject imagenRegalo;

	public GameObject brilloCofreCanvas;

	public GameObject contenedorCofre;

	public GameObject botonCobrar;

	public GameObject textoTipoRegalo;

	public Animator animCofre;

	/// <summary>
	/// 1-based index of the reward currently being given.
	/// </summary>
	public int intDelFor;

	public int cantidadDeRegalo;

	public Text textoRegalo;

	public Sprite imagenAsignada;

	public Sprite imagenDiamante;

	public Sprite imagenDinero;

	public Sprite imagenBotiquin;

	public Sprite imagenGranada;

	public Sprite imagenMolotov;

	/// <summary>
	/// Last rolled reward case, from 0 to 10.
	/// </summary>
	public int refNumAleat;

	public virtual void Start()
	{
		textoRegalo.text = string.Empty;
	}

	public virtual void Update()
	{
		if (entregarCofreBonificacion)
		{
			textoRegalo.text = string.Empty;
			if (PlayerPrefs.GetString("fxSound") == "SI")
			{
				GetComponent<AudioSource>().PlayOneShot(ruidoCofreAparece, 1);
			}
			entregarCofreBonificacion = false;
			botonCobrar.SetActive(true);
			contenedorCofre.SetActive(true);
		}
	}

	/// <summary>
	/// Timeline for n rewards: the first waits 1.35 seconds for the opening, each reward stays 2
	/// seconds plus a 0.3-second gap, and the last adds a 1-second close. Three rewards therefore
	/// take 1.35 + 3 × 2.3 + 1 = 9.25 seconds. For n of 0 or less the loop never runs and the chest
	/// stays open.
	/// </summary>
	public virtual IEnumerator entregarRegalos(int numeroDeRegalos)
	{
		int i = 1;
		while (i <= numeroDeRegalos)
		{
			intDelFor = i;
			if (i == 1)
			{
				if (PlayerPrefs.GetString("fxSound") == "SI")
				{
					GetComponent<AudioSource>().PlayOneShot(ruidoCofreSeAbre, 1);
				}
				animCofre.SetTrigger("abrirCofre");
				yield return new WaitForSeconds(0.35f);
				brilloCofreCanvas.SetActive(true);
				yield return new WaitForSeconds(1);
			}
			if (PlayerPrefs.GetString("fxSound") == "SI")
			{
				GetComponent<AudioSource>().PlayOneShot(ruidoPremioAparece, 1);
			}
			textoTipoRegalo.SetActive(true);
			// Random.value lies in 0 to 1 inclusive, so aleatInt runs from 0 to 10, and reaches 10
			// only when the value is exactly 1. For example, 0.37 becomes 3, a grenade. Cases 0 to
			// 9 are roughly equally likely: diamonds in three (2, 2 or 1), money in three (100,
			// 300 or 500), grenades in two, and a medkit and a molotov in one each.
			float aleat = UnityEngine.Random.value;
			int aleatInt = (int)(aleat * 10);
			refNumAleat = aleatInt;
			imagenRegalo.SetActive(true);
			switch (aleatInt)
			{
			case 0:
				cantidadDeRegalo = 2;
				imagenRegalo.GetComponent<Image>().sprite = imagenDiamante;
				PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes") + cantidadDeRegalo);
				textoRegalo.text = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("diamonds") + " X " + cantidadDeRegalo.ToString();
				break;
			case 1:
				cantidadDeRegalo = 100;
				imagenRegalo.GetComponent<Image>().sprite = imagenDinero;
				PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + cantidadDeRegalo);
				textoRegalo.text = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("money") + " X " + cantidadDeRegalo.ToString();
				break;
			case 2:
				cantidadDeRegalo = 1;
				imagenRegalo.GetComponent<Image>().sprite = imagenBotiquin;
				PlayerPrefs.SetInt("cantidad_botiquin", PlayerPrefs.GetInt("cantidad_botiquin") + cantidadDeRegalo);
				textoRegalo.text = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("medical_kit") + " X " + cantidadDeRegalo.ToString();
				break;
			case 3:
				cantidadDeRegalo = 1;
				imagenRegalo.GetComponent<Image>().sprite = imagenGranada;
				textoRegalo.text = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("grenade") + " X " + cantidadDeRegalo.ToString();
				PlayerPrefs.SetInt("cantidad_granadas", PlayerPrefs.GetInt("cantidad_granadas") + cantidadDeRegalo);
				break;
			case 4:
				cantidadDeRegalo = 1;
				imagenRegalo.GetComponent<Image>().sprite = imagenMolotov;
				textoRegalo.text = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("molotov") + " X " + cantidadDeRegalo.ToString();
				PlayerPrefs.SetInt("cantidad_molotov", PlayerPrefs.GetInt("cantidad_molotov") + cantidadDeRegalo);
				break;
			case 5:
				cantidadDeRegalo = 2;
				imagenRegalo.GetComponent<Image>().sprite = imagenDiamante;
				textoRegalo.text = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("diamonds") + " X " + cantidadDeRegalo.ToString();
				PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes") + cantidadDeRegalo);
				break;
			case 6:
				cantidadDeRegalo = 300;
				imagenRegalo.GetComponent<Image>().sprite = imagenDinero;
				textoRegalo.text = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("money") + " X " + cantidadDeRegalo.ToString();
				PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + cantidadDeRegalo);
				break;
			case 7:
				cantidadDeRegalo = 500;
				imagenRegalo.GetComponent<Image>().sprite = imagenDinero;
				textoRegalo.text = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("money") + " X " + cantidadDeRegalo.ToString();
				PlayerPrefs.SetInt("dinero", PlayerPrefs.GetInt("dinero") + cantidadDeRegalo);
				break;
			case 8:
				cantidadDeRegalo = 1;
				imagenRegalo.GetComponent<Image>().sprite = imagenDiamante;
				textoRegalo.text = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("diamonds") + " X " + cantidadDeRegalo.ToString();
				PlayerPrefs.SetInt("diamantes", PlayerPrefs.GetInt("diamantes") + cantidadDeRegalo);
				break;
			case 9:
				cantidadDeRegalo = 1;
				imagenRegalo.GetComponent<Image>().sprite = imagenGranada;
				textoRegalo.text = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("grenade") + " X " + cantidadDeRegalo.ToString();
				PlayerPrefs.SetInt("cantidad_granadas", PlayerPrefs.GetInt("cantidad_granadas") + cantidadDeRegalo);
				break;
			case 10:
				cantidadDeRegalo = 1;
				imagenRegalo.GetComponent<Image>().sprite = imagenBotiquin;
				textoRegalo.text = BxLib.BxAds.BxAds.GetInstance().GetLanguageValue("medical_kit") + " X " + cantidadDeRegalo.ToString();
				PlayerPrefs.SetInt("cantidad_botiquin", PlayerPrefs.GetInt("cantidad_botiquin") + cantidadDeRegalo);
				break;
			}
			yield return new WaitForSeconds(2);
			imagenRegalo.SetActive(false);
			textoTipoRegalo.SetActive(false);
			yield return new WaitForSeconds(0.3f);
			// After the last reward the chest closes, its glow and container hide, and the
			// appearance sound plays again.
			if (i >= numeroDeRegalos)
			{
				animCofre.SetTrigger("cerrarCofre");
				yield return new WaitForSeconds(1);
				brilloCofreCanvas.SetActive(false);
				contenedorCofre.SetActive(false);
				if (PlayerPrefs.GetString("fxSound") == "SI")
				{
					GetComponent<AudioSource>().PlayOneShot(ruidoCofreAparece, 1);
				}
			}
			i++;
		}
	}

	public virtual void cobrarRecompensa()
	{
		// Always grants three rewards. The button hides until the next chest, so one chest pays once.
		botonCobrar.SetActive(false);
		StartCoroutine(entregarRegalos(3));
	}

	public virtual void entregarCofre()
	{
		// The chest appears on this object's next Update, not during this call.
		entregarCofreBonificacion = true;
	}
}

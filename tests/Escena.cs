// Test helpers: a fresh scene and the objects the tests build in it.
using System;
using System.Globalization;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Escena : IDisposable
{
	readonly CultureInfo cultura = CultureInfo.CurrentCulture;

	protected Escena ()
	{
		Host.Reset ();
		PlayerPrefs.DeleteAll ();
		UnityEngine.Random.InitState (7);
	}

	/// <summary>A script that threw fails its test, though the host goes on as the engine does.</summary>
	public void Dispose ()
	{
		CultureInfo.CurrentCulture = cultura;
		Assert.Empty (Host.Exceptions);
	}

	protected static GameObject Objeto (string nombre, float z = 0, string tag = "Untagged", float radioDisparador = 0)
	{
		return Ejemplo.Objeto (nombre, z, tag, radioDisparador);
	}

	/// <summary>A scene object holding the script, its AudioSource, and blanks for its unset references.</summary>
	protected static T Script<T> (string nombre = null) where T : MonoBehaviour
	{
		GameObject go = new GameObject (nombre ?? typeof(T).Name);
		go.AddComponent<AudioSource> ();
		return go.AddComponent<T> ();
	}

	protected static GameObject Oculto (string nombre)
	{
		GameObject go = Host.Prefab (nombre);
		go.SetActive (false);
		return go;
	}

	protected static T Hijo<T> (GameObject padre) where T : Component
	{
		GameObject hijo = new GameObject (typeof(T).Name);
		hijo.transform.SetParent (padre.transform);
		return hijo.AddComponent<T> ();
	}

	/// <summary>The device's language, as the player sets it between two launches.</summary>
	protected static void Cultura (string nombre) { CultureInfo.CurrentCulture = new CultureInfo (nombre); }

	protected static AudioClip Clip (string nombre) { return new AudioClip (nombre); }

	protected static int Cuantos (string nombre)
	{
		int n = 0;
		foreach (GameObject go in UnityEngine.Object.FindObjectsOfType<GameObject> ())
			if (go.name == nombre) n++;
		return n;
	}
}

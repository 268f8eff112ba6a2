using System;
using UnityEngine;

/// <summary>
/// Has no behaviour; attaching it does nothing.
/// </summary>
[Serializable]
public class nuevo_manejadorSonido: MonoBehaviour {
	// Use this for initialization
	public virtual void Start () {
	
	}
	
	// Update is called once per frame
	public virtual void Update () {

	}
}

/*
 * Switches this object's renderer between a transparent and a common material when static flags
 * set elsewhere turn on. Each flag stays on for about 0.1 seconds before a coroutine clears it, so
 * the switch repeats every frame until then.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


[System.Serializable]
public class efectoRayosXTextura : MonoBehaviour
{


    public Material ciervoTransparente;
    public Material ciervoComun;
    [System.NonSerialized]
    public static bool hacerTransparente;
    [System.NonSerialized]
    public static bool hacerComun;

    // Use this for initialization
    public void Start()
    {

    }



    public void Update()
    {

        // At 60 frames per second, about six frames see the flag, each starting another clearing
        // coroutine.
        if (hacerTransparente)
        {
            StartCoroutine(hacerTranspaFalse());
            GetComponent<Renderer>().material = ciervoTransparente;
            // Renderer.material returns this renderer's own material instance, so the tint does
            // not touch the shared asset.
            GetComponent<Renderer>().material.color = new Color(0.3f, 0, 0.7f, 0.4f);
        }

        if (hacerComun)
        {
            StartCoroutine(hacerComunFalse());
            GetComponent<Renderer>().material = ciervoComun;
        }

    }



    public IEnumerator hacerTranspaFalse()
    {
        yield return new WaitForSeconds(0.1f);
        // Clears the flag for all instances.
        hacerTransparente = false;

    }

    public IEnumerator hacerComunFalse()
    {
        yield return new WaitForSeconds(0.1f);
        hacerComun = false;
    }
}

/*
 * Fades a light along a slow, clamped sine wave, scaled from its starting intensity. When a
 * renderer is set, it also scales a named emissive material float the same way.
 */
using UnityEngine;

[RequireComponent(typeof(Light))]
public class LightVariationInvert : MonoBehaviour 
{
    public string emissiveIntensityName;
    public MeshRenderer mr;

	float lightBaseIntensity;
    /// <summary>
    /// Per instance; read from this instance's material in Start.
    /// </summary>
    float emissiveIntensity;
	void Start () 
    {
        if(mr != null)
        {
            emissiveIntensity = mr.material.GetFloat(emissiveIntensityName);
        }
        this.lightBaseIntensity = GetComponent<Light>().intensity;
        
	}
	
	void Update () 
    {
        // val runs from 1 down to 0 with a period of 4π seconds. Doubling the sine before clamping
        // holds val at each end for part of every cycle.
        float val = 1 - ((Mathf.Clamp(Mathf.Sin(Time.time / 2f) * 2f, -1f, 1f) + 1f) * 0.5f);
        GetComponent<Light>().intensity = val * lightBaseIntensity;
        if(mr != null)
        {
            // The float is read and written on the renderer's own material instance.
            mr.material.SetFloat(emissiveIntensityName, val * emissiveIntensity);
        }
	}

}

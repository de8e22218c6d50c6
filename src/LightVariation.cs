/*
 * Pulses a light's intensity over time between one and three times its starting intensity.
 */
using UnityEngine;

[RequireComponent(typeof(Light))]
public class LightVariation : MonoBehaviour 
{
	float lightBaseIntensity;
	void Start () 
    {
        this.lightBaseIntensity = GetComponent<Light>().intensity;
        
	}
	
	void Update () 
    {
        // The factor runs from 0 to 3 before the outer clamp, which raises the low part to 1.
        GetComponent<Light>().intensity = Mathf.Clamp((Mathf.Clamp(Mathf.Sin(Time.time / 2f) * 2f, -1f, 1f) + 1f) * 0.5f * 3f, 1f, 5f) * lightBaseIntensity;
	}

}

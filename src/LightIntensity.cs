/*
 * While enabled, tweens a light's intensity endlessly to its starting intensity or to
 * lightIntensityMax. Each step takes a random duration, and disabling kills the tween chain.
 */
using DG.Tweening;
using UnityEngine;

[RequireComponent(typeof(Light))]
public class LightIntensity : MonoBehaviour
{
    float lightIntensityDefault;
    public float lightIntensityMax;

    public Vector2 lightSpeedMinMax = new Vector2(1f, 3f);

    void Awake()
    {
        this.lightIntensityDefault = GetComponent<Light>().intensity;
    }

    void OnEnable()
    {
        this.PlayIntensity();
    }

    private void PlayIntensity()
    {
        // Random.Range(0, 2) on ints returns 0 or 1, so each target is exactly the default or the
        // max. OnComplete then starts the next step.
        GetComponent<Light>().DOIntensity(Mathf.Lerp(this.lightIntensityDefault, this.lightIntensityMax, Random.Range(0, 2)), Random.Range(lightSpeedMinMax.x, lightSpeedMinMax.y)).OnComplete(PlayIntensity);
    }

    void OnDisable()
    {
        GetComponent<Light>().DOKill();
    }
}

/*
 * Spins a light endlessly about its local axes while enabled. It can also cycle its color back and
 * forth, and it kills both tweens on disable.
 */
using DG.Tweening;
using UnityEngine;

[RequireComponent(typeof(Light))]
public class LightRotator : MonoBehaviour
{
    Vector3 startEulerAngle;
    public float speed;
    public Vector3 rotationAxis = new Vector3(0, 360f, 0);
    public bool animateColor;
    public Color colorFrom;
    public Color colorTo;

    void Awake()
    {
        startEulerAngle = transform.localEulerAngles;
        // This overwrites any inspector value, so the color cycle always starts from the light's
        // own color.
        this.colorFrom = GetComponent<Light>().color;
    }

    void Start()
    {
    }

    void OnEnable()
    {
        // Resetting to the angles recorded in Awake makes every enable start from the same pose.
        transform.localEulerAngles = startEulerAngle;
        // Because the tween is speed-based, speed is in degrees per second, and each loop adds
        // rotationAxis.
        transform.DOLocalRotate(rotationAxis, speed, RotateMode.LocalAxisAdd)
            .SetSpeedBased()
            .SetLoops(-1);

        if (this.animateColor)
        {
            GetComponent<Light>().color = this.colorFrom;
            // Each color leg lasts 360 / (speed * 4) seconds. At speed 90, a leg takes 1 second.
            GetComponent<Light>().DOColor(this.colorTo, 360f / (speed * 4f)).SetLoops(-1, LoopType.Yoyo);
        }
    }

    void OnDisable()
    {
        GetComponent<Light>().DOKill();
        transform.DOKill();
    }
}

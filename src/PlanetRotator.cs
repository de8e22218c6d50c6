/*
 * Spins this object endlessly about its local axes while enabled, at speed degrees per second.
 * Each loop adds rotationAxis. It restores its starting angles on every enable.
 */
using DG.Tweening;
using UnityEngine;

public class PlanetRotator : MonoBehaviour
{
    Vector3 startEulerAngle;
    public float speed;
    public Vector3 rotationAxis = new Vector3(0, 360f, 0);

    void Awake()
    {
        startEulerAngle = transform.localEulerAngles;
    }
    void Start()
    {
    }

    void OnEnable()
    {
        transform.localEulerAngles = startEulerAngle;
        transform.DOLocalRotate(rotationAxis, speed, RotateMode.LocalAxisAdd)
            .SetSpeedBased()
            .SetLoops(-1);
    }

    void OnDisable()
    {
        // Killing the transform's tweens stops the endless spin.
        transform.DOKill();
    }
}

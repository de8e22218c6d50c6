/*
 * Makes the camera drift endlessly between two opposite local corners. Each leg waits wait
 * seconds, then moves at speed units per second to ±distanceCoef on the axes enabled by axes, and
 * its completion callback starts the next leg. Disabling the component kills the chain.
 */
using UnityEngine;
using DG.Tweening;

[RequireComponent(typeof(Camera))]
public class CameraFloating : MonoBehaviour
{
    public float speed = 0.25f;
    public float wait = 2f;
    public float distanceCoef = 1.5f;
    public Vector3 axes = Vector3.one;

    void Start()
    {}

    void OnEnable()
    {
        Move();
    }

    void Move()
    {
        // The direction depends only on the sign of x: a positive x heads to the negative corner,
        // otherwise the camera heads to the positive one.
        Vector3 dir = transform.localPosition.x > 0 ? Vector3.one * -1 : Vector3.one;

        dir.x = dir.x * axes.x;
        dir.y = dir.y * axes.y;
        dir.z = dir.z * axes.z;

        transform.DOLocalMove(dir * distanceCoef, speed).SetSpeedBased()
            .SetEase(Ease.Linear)
            .SetDelay(wait).OnComplete(Move);
    }

    void OnDisable()
    {
        transform.DOKill();
    }
}

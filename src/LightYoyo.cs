/*
 * Swings this object's rotation back and forth to rotateTo on an endless eased tween. The tween is
 * paused while the object is disabled.
 */
using DG.Tweening;
using UnityEngine;

public class LightYoyo : MonoBehaviour
{
    public Vector3 rotateTo;
    public float duration;

    Tween tween;

    void Start()
    {
        tween = transform.DORotate(rotateTo, duration).SetEase(Ease.InOutSine).SetLoops(-1, LoopType.Yoyo);
    }

    void OnEnable()
    {
        // On first activation OnEnable runs before Start, when the tween does not exist yet.
        if (tween != null)
            tween.Play();
    }

    void OnDisable()
    {
        tween.Pause();
    }
}

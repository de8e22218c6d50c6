/*
 * Bobs this object forever around its starting local height. Each round tweens to a random offset
 * and back, and the tween pauses while disabled.
 */
using DG.Tweening;
using UnityEngine;

public class PropsAnimateEkropis : MonoBehaviour
{
    private float originY;

    Tween tween;

    void Start()
    {
        originY = this.transform.localPosition.y;
        RandomY();
    }

    void RandomY()
    {
        if (tween != null)
            tween.Kill();
        // Offsets run from -0.5 to 1 around originY. Two yoyo loops return to originY before
        // OnComplete picks a new offset and duration.
        tween = this.transform.DOLocalMoveY(originY + Random.Range(-0.5f, 1f), Random.Range(1f,4f)).SetEase(Ease.InOutSine).SetLoops(2, LoopType.Yoyo).OnComplete(RandomY);
    }

    void OnEnable()
    {
        if (tween != null)
            tween.Play();
    }

    void OnDisable()
    {
        tween.Pause();
    }
}

/*
 * Adds a DOTween helper that counts a UI Text from one integer to another, writing each tweened
 * integer as its text. For example, counting 0 to 100 over 2 s shows the numbers in between.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public static class UITweenExtension
{
    public static Tweener DOCount(this Text text, int start, int end, float duration, Ease ease = Ease.Linear)
    {
        return DOTween.To(()=> start, (t) =>
        {
            text.text = t.ToString();
        }, end, duration).SetEase(ease);
    }
}

/*
 * When enabled, tweens one float property on every renderer under source, inactive children
 * included, toward toValue over duration with the chosen easing; nothing happens without a source.
 */
using DG.Tweening;
using UnityEngine;

public class AnimateMaterialProperty : MonoBehaviour
{
    [SerializeField] GameObject source;
    [SerializeField] string materialProperty;
    [SerializeField] float toValue;
    [SerializeField] float duration;
    [SerializeField] Ease easing;

    void OnEnable()
    {
        if(source == null)
            return;
        
        Renderer[] renderers = source.GetComponentsInChildren<Renderer>(true);

        foreach(Renderer renderer in renderers)
        {
            Material mat = renderer.material;
            mat.DOFloat(toValue, materialProperty, duration).SetEase(easing);
        }
    }
}

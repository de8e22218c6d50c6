/*
 * Fades out the gun's glow. Every material that GetMaterials yields for gunMaterial has
 * _EmissionIntensity tweened to -4 and _EmissionColor tweened to white over half a second, each
 * starting from its current value.
 */
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeRendererMaterialNecronImmortalGauss : NodeRendererMaterialNecron
    {
        [SerializeField] private Material gunMaterial;
        
        public void DisableWeapon()
        {
            foreach (Material n in GetMaterials(gunMaterial))
            {
                Material tmp = n;
                // These DOTween.To tweens are given no target, so DOKill calls on the material in
                // the base classes do not stop them.
                DOTween.To(() => tmp.GetFloat("_EmissionIntensity"), x => tmp.SetFloat("_EmissionIntensity", x), -4f, 0.5f);
                DOTween.To(() => tmp.GetColor("_EmissionColor"), x => tmp.SetColor("_EmissionColor", x), Color.white, 0.5f);
            }
        }
    }
}

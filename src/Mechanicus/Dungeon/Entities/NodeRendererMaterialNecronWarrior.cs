/*
 * Fades the emission of every material that GetMaterials returns for the serialized gun material,
 * so the warrior's weapon visibly powers down.
 */
using ZenveVik.Engine3D;
using DG.Tweening;
using FMOD.Studio;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeRendererMaterialNecronWarrior : NodeRendererMaterialNecron
    {
        [SerializeField]
        Material gunMaterial;

        public void DisableWeapon()
        {
            foreach (Material material in GetMaterials(gunMaterial))
            {
                Material material2 = material;
                // The two tweens run in parallel for half a second: emission intensity goes to -4
                // and emission colour goes to white. Each closure captures its own material.
                DOTween.To(() => material2.GetFloat("_EmissionIntensity"), delegate (float x)
                {
                    material2.SetFloat("_EmissionIntensity", x);
                }, -4f, 0.5f);
                DOTween.To(() => material2.GetColor("_EmissionColor"), delegate (Color x)
                {
                    material2.SetColor("_EmissionColor", x);
                }, Color.white, 0.5f);
            }
        }
    }
}

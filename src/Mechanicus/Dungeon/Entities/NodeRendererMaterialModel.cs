/*
 * Keeps two inspector lists of source materials, model and weapon, and expands each entry through
 * the inherited GetMaterials into the materials that are driven at runtime. GetAllMaterials walks
 * the model entries first and then the weapon entries. DamageFlash runs a short flash tween on
 * each resulting material that has a _DamageFlash property. Subclasses reuse the same lists for
 * their own effects.
 */
using System.Collections.Generic;
using ZenveVik.Engine3D;
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeRendererMaterialModel : NodeRendererMaterialLibrary
    {
        [SerializeField] protected List<Material> modelMaterials = new List<Material>();
        [SerializeField] protected List<Material> weaponMaterials = new List<Material>();
        
        public void DamageFlash()
        {
            foreach (Material n in GetAllMaterials())
            {
                Material tmp = n;
                if (tmp.HasProperty("_DamageFlash"))
                {
                    // Stops any earlier tween on this material, so a second hit restarts the flash
                    // from 0 instead of stacking on the first.
                    tmp.DOKill();
                    tmp.SetFloat("_DamageFlash", 0);

                    // Ramps _DamageFlash from 0 to 1 over 0.6 s on an ease-in sine curve.
                    // OnComplete and OnKill both set it back to 0, so no tint is left whether the
                    // flash finishes or is cut short by a later DOKill on the material.
                    tmp.DOFloat(1f, "_DamageFlash", 0.6f).SetEase(Ease.InSine).SetLoops(1, LoopType.Yoyo).OnComplete(
                        () => { tmp.SetFloat("_DamageFlash", 0); }).OnKill(() => { tmp.SetFloat("_DamageFlash", 0); });
                    
                }
            }
        }


        /// <summary>
        /// This is a deferred iterator, so nothing is expanded until the caller enumerates it. A
        /// source material listed twice, or listed in both lists, has its expanded materials
        /// yielded once for each appearance.
        /// </summary>
        protected IEnumerable<Material> GetAllMaterials()
        {
            foreach (Material modelMaterial in modelMaterials)
            {
                foreach (Material material in GetMaterials(modelMaterial))
                {
                    yield return material;
                }
            }

            foreach (Material weaponMaterial in weaponMaterials)
            {
                foreach (Material material in GetMaterials(weaponMaterial))
                {
                    yield return material;
                }
            }
        }

    }
}

/*
 * Adds a phase-shift effect to the model materials. For each expanded model material that has a
 * _Phaseshifting property, any running tween is killed and the value is tweened linearly to a
 * target over the given duration; weapon materials are not touched.
 */
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeRendererMaterialNecron : NodeRendererMaterialModel
    {

        public void PhaseShiftDeath(float duration)
        {
            // Death is the case where _Phaseshifting fades to 0 over the given duration.
            PhaseShift(duration, 0);
        }
        
        public void PhaseShift(float duration, float targetValue)
        {
            foreach (Material n in modelMaterials)
            {
                foreach (Material tmp in GetMaterials(n))
                {
                    if (tmp.HasProperty("_Phaseshifting"))
                    {
                        tmp.DOKill();
                        tmp.DOFloat(targetValue, "_Phaseshifting", duration).SetEase(Ease.Linear);
                    }
                }
            }
        }

    }
}

/*
 * Restarts a teleport fade on the model materials. Every material that GetMaterials yields for
 * each modelMaterials entry has _teleport set to 1 and then tweened to 0 over one second; weapon
 * materials are left alone.
 */
using ZenveVik.Engine3D;
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeRendererMaterialMechanicus : NodeRendererMaterialModel
    {
        public void Teleport()
        {
            if (modelMaterials == null) return;
            
            foreach (Material material in modelMaterials)
            {
                if (GetMaterials(material) == null) continue;
                foreach (Material material1 in GetMaterials(material))
                {  
                    material1.SetFloat("_teleport", 1);
                    // Kills every tween that targets this material, so a repeat Teleport starts
                    // over from 1. A running DamageFlash tween is killed too, and its OnKill
                    // callback sets _DamageFlash back to 0.
                    material1.DOKill();
                    material1.DOFloat(0, "_teleport", 1f);
                }
            }
            
            
        }
    }
}

/*
 * Drives the gun glow and weapon particles of a renderer. Initialize records the gun material's
 * emission intensity, sets it to zero on the matching materials and clears the particles.
 * LoadWeapon fades the emission back to the recorded value over half a second and plays the
 * particles; UnloadWeapon fades it to zero and stops emission. Both fades use this object as tween
 * id.
 */
using ZenveVik.Engine3D;
using System.Collections.Generic;
using DG.Tweening;
using DG.Tweening.Plugins.Options;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeRendererMaterialNecronDestroyer : NodeRendererMaterialNecron
    {
        [SerializeField] 
        Material                    gunMaterial;

        [SerializeField] 
        List<ParticleSystem>        vfxs;
        
        /// <summary>
        /// Emission intensity read from the serialized gunMaterial in Initialize; LoadWeapon fades
        /// back to it.
        /// </summary>
        private float               baseIntensity;

        public override void Initialize(NodeRenderer3D nodeRenderer)
        {
            base.Initialize(nodeRenderer);
            baseIntensity = gunMaterial.GetFloat("_EmissionIntensity");
            // ---
            foreach (Material material in GetMaterials(gunMaterial))
            {
                material.SetFloat("_EmissionIntensity", 0);
            }
            
            foreach (ParticleSystem vfx in vfxs)
            {
                // StopEmittingAndClear also removes live particles, so nothing shows before the
                // first load.
                vfx.Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
            }
        }
        
        public void LoadWeapon()
        {
            // Kills tweens by this id, so a load/unload in progress is cut off rather than
            // fighting the new one. Done once before the loop, so the fades started for each
            // material all keep running.
            DOTween.Kill(this);
            foreach (Material material in GetMaterials(gunMaterial))
            {
                // Each getter and setter pair captures its own material.
                Material m = material;

                DOTween.To(() => { return m.GetFloat("_EmissionIntensity"); }, x => { m.SetFloat("_EmissionIntensity", x); }, baseIntensity, .5f).SetId(this);
            }

            for (int i = 0; i < vfxs.Count; i++)
            {
                vfxs[i].Play(true);
            }
        }
        
        public void UnloadWeapon()
        {
            // Same cut-off as in LoadWeapon, so an unfinished load fade stops before the fade to
            // zero starts.
            DOTween.Kill(this);
            foreach (Material material in GetMaterials(gunMaterial))
            {
                Material m = material;

                DOTween.To(() => { return m.GetFloat("_EmissionIntensity"); }, x => { m.SetFloat("_EmissionIntensity", x); }, 0, .5f).SetId(this);
            }
            
            for (int i = 0; i < vfxs.Count; i++)
            {
                // StopEmitting lets live particles finish, unlike the clear done in Initialize.
                vfxs[i].Stop(true, ParticleSystemStopBehavior.StopEmitting);
            }
        }
    }
}

/*
 * Fades the heavy destroyer's gun glow and weapon particles in and out. Initialize records the gun
 * material's emission intensity, sets every material from GetMaterials(gunMaterial) to zero and
 * clears the particles. LoadWeapon and UnloadWeapon then tween that intensity back to the recorded
 * value, or to zero, over 0.5 units of tween time, and start or stop the particles. Every tween is
 * tagged with this component, so a new call can kill the previous fade.
 */
using System.Collections.Generic;
using ZenveVik.Engine3D;
using ZenveVik.Utils;
using DG.Tweening;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeRendererMaterialNecronDestroyerHeavy : NodeRendererMaterialNecron
    {
        [SerializeField]
        private Material gunMaterial;

        [SerializeField]
        private List < ParticleSystem > vfxs;

        /// <summary>
        /// The lit emission value read from gunMaterial in Initialize. LoadWeapon fades back to it.
        /// </summary>
        private float baseIntensity;

        public override void Initialize(NodeRenderer3D nodeRenderer)
        {
            base.Initialize(nodeRenderer);

            // This is read before the loop below sets emission to 0, so the lit value is kept
            // rather than zero.
            baseIntensity = gunMaterial.GetFloat("_EmissionIntensity");

            foreach (Material mat in GetMaterials(gunMaterial))
            {
                mat.SetFloat("_EmissionIntensity", 0);
            }

            foreach (ParticleSystem vfx in vfxs)
            {
                // StopEmittingAndClear also removes particles already alive, so the weapon starts
                // with nothing visible.
                vfx.Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
            }
        }

        public void LoadWeapon()
        {
            // Kills earlier tweens tagged with this id so a reload or unload does not fight a
            // running fade. It sits before the loop, so the fades each pass starts all keep running.
            DOTween.Kill(this);
            foreach (Material mat in GetMaterials(gunMaterial))
            {
                // A local per material, so each tween's getter and setter touch their own
                // material.
                Material tempMat = mat;
                DOTween.To(() => tempMat.GetFloat("_EmissionIntensity"), x => tempMat.SetFloat("_EmissionIntensity", x), baseIntensity, 0.5f).SetId(this);
            }

            foreach (ParticleSystem vfx in vfxs)
            {
                vfx.Play();
            }
        }

        /// <summary>
        /// Fades emission to zero. StopEmitting lets live particles finish, unlike the clear in
        /// Initialize.
        /// </summary>
        public void UnloadWeapon()
        {
            DOTween.Kill(this);
            foreach (Material mat in GetMaterials(gunMaterial))
            {
                Material tempMat = mat;
                DOTween.To(() => tempMat.GetFloat("_EmissionIntensity"), x => tempMat.SetFloat("_EmissionIntensity", x), 0, 0.5f).SetId(this);
            }

            foreach (ParticleSystem vfx in vfxs)
            {
                vfx.Stop(true, ParticleSystemStopBehavior.StopEmitting);
            }
        }
    }
}

/*
 * Drives the visuals and looping sound of a Necron archive tactical point model. Initialize
 * records the light's intensity and builds the loop sound event. Enable and Disable then switch
 * the light, particles, archive material and sound between the two states. The model is its own
 * FMOD attachment: it reports its position and forwards each frame's delta time to subscribers of
 * OnUpdate.
 */
using ZenveVik.Utils.Fmod;
using DG.Tweening;

using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeTacticalPointNecronArchiveModel : ZenveVik.Engine3D.NodeRenderer3DModel, ZenveVik.Interfaces.Triggers.IInitializable, IFmodAttachable
    {
        [SerializeField] private Light greenLight = null;
        [SerializeField] private ParticleSystem dataParticle = null;
        [SerializeField] private Renderer archive = null;
        [SerializeField] private Material enableMaterial = null;
        [SerializeField] private Material disableMaterial = null;

        [SerializeField] private GameObject fmodAudioSouce = null;

        private float defaultLightIntensity;

        /// <summary>
        /// Shared by all instances, so successive models cycle through loop variants 1 to 5: the
        /// first model gets 1, and the sixth wraps back to 1.
        /// </summary>
        private static int soundLoopIndex;
        private FmodEventInstance soundLoop;

        event Action<float> IFmodAttachable.OnUpdate { add => OnUpdate += value; remove => OnUpdate -= value; }
        private Action<float> OnUpdate;


        void ZenveVik.Interfaces.Triggers.IInitializable.Initialize()
        {
            if (greenLight != null)
                defaultLightIntensity = greenLight.intensity;

            // Without an assigned source object, the renderer's own game object is used.
            if (fmodAudioSouce == null)
                fmodAudioSouce = nodeRenderer.gameObject;

            soundLoopIndex++;
            if (soundLoopIndex > 5)
                soundLoopIndex = 1;

            if (soundLoopIndex <= 0)
                soundLoopIndex = 1;

            soundLoop = new FmodEventInstance("event:/SFX/Pylones_de_cognition/M_sfx_Pylones_de_cognition_Loop_" + soundLoopIndex, this);
        }

        protected override void Update()
        {
            base.Update();
            OnUpdate?.Invoke(Time.deltaTime);
        }

        public void Enable()
        {
            if (greenLight != null)
            {
                // Killing running tweens first stops an earlier fade from fighting the new one.
                greenLight.DOKill();
                greenLight.DOIntensity(defaultLightIntensity, 0.3f);
            }

            if (dataParticle != null)
            {
                dataParticle.gameObject.SetActive(true);
                dataParticle.Play();
            }

            if (archive != null)
            {
                // Reading Renderer.material after assigning it returns this renderer's own
                // material instance, so the emission change affects only this archive.
                archive.material = enableMaterial;
                archive.material.SetFloat("_EmissionIntensity", 1);
            }

            if (soundLoop != null)
                soundLoop.Start();
        }

        public void Disable()
        {
            if (greenLight != null)
            {
                greenLight.DOKill();
                greenLight.DOIntensity(0, 0.3f);
            }

            if (dataParticle != null)
            {
                dataParticle.Stop();
            }

            if (archive != null)
            {
                archive.material = disableMaterial;
                archive.material.SetFloat("_EmissionIntensity", 0);
            }

            if (soundLoop != null)
                soundLoop.Stop();
        }

        /// <summary>
        /// Stops the loop so the sound does not keep playing while the object is disabled.
        /// </summary>
        void OnDisable()
        {
            if (soundLoop != null)
                soundLoop.Stop();
        }

        Vector3 IFmodAttachable.GetPosition()
        {
            return transform.position;
        }
    }
}

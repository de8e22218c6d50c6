/*
 * Applies a timed full-screen shader effect to the camera image. Play copies the given material
 * and starts a countdown. Each rendered frame pushes the remaining time and a fade from 1 down to
 * 0 into the copy. Once the countdown reaches zero the material is dropped, so frames pass through
 * unchanged. With alwaysActive set, the material is blitted with no timing values at all.
 */
using UnityEngine;
using Vectrosity;

namespace Mechanicus.Dungeon.UI
{
    public class UIPostFX : MonoBehaviour, IUIElement
    {
        public bool alwaysActive;
        public Material material;
        private float currentDuration;
        private float duration;

        void Update()
        {
            if (currentDuration > 0)
            {
                // Counts down in seconds from duration, so it falls by deltaTime each frame and
                // reaches zero after about duration seconds.
                currentDuration -= Time.deltaTime;
            }
            else
            {
                // Disabling the component stops Update and OnRenderImage from being called and
                // makes Unity call OnDisable.
                enabled = false;
            }
        }

        void OnDisable()
        {
            if(material != null)
            {
                material.SetFloat("_GlobalTime", 0);
            }
        }

        void OnRenderImage(RenderTexture src, RenderTexture dst)
        {
            if(material != null)
            {
                if(alwaysActive)
                {
                    Graphics.Blit(src, dst, material);
                }
                else
                {
                    material.SetFloat("_GlobalTime", currentDuration);
                    // This is the remaining fraction: with duration 2 and 0.5 seconds left, Fade
                    // is 0.5 * (1 / 2) = 0.25.
                    material.SetFloat("Fade", currentDuration * (1f / duration));
                    Graphics.Blit(src, dst, material);

                    if (currentDuration <= 0)
                    {
                        material = null;
                    }
                }
            }
            else
            {
                Graphics.Blit(src, dst);
            }
        }

        public void Play(Material material, float duration = 1)
        {
            enabled = true;
            this.material = Instantiate(material);
            this.duration = duration;
            this.currentDuration = duration;
        }

        public void Initialize()
        {
            enabled = false;
            gameObject.SetActive(true);
        }
        public void Show()
        {
        }
        public void Hide()
        {
        }
    }
}

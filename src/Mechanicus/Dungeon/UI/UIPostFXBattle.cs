/*
 * Plays a one-shot full-screen transition. currentDuration runs from 1 down to 0 over duration
 * seconds, and each rendered frame sets the material's Fade from that progress, inverted when
 * reverse is set. Once progress reaches zero the material copy is dropped and frames are copied
 * through unchanged.
 */
using UnityEngine;
using Vectrosity;

namespace Mechanicus.Dungeon.UI
{
    public class UIPostFXBattle : MonoBehaviour, IUIElement
    {
        public Material material;
        private float currentDuration;
        private float duration;
        private bool reverse;

        void Update()
        {
            if (currentDuration > 0)
            {
                // Dividing by duration makes this a normalized 1-to-0 counter. With duration 2,
                // half a second leaves 0.75, so Fade is 0.25, or 0.75 when reversed.
                currentDuration -= Time.deltaTime / duration;
            }
        }

        void OnRenderImage(RenderTexture src, RenderTexture dst)
        {
            if (material != null)
            {
                // Fade is the elapsed fraction of the transition, 0 to 1 for any duration.
                float f = Mathf.Clamp01(1 - currentDuration);
                f = !reverse ? f : (1 - f);
                material.SetFloat("Fade", f);

                Graphics.Blit(src, dst, material);

                if (currentDuration <= 0)
                {
                    material = null;
                }
            }
            else
            {
                Graphics.Blit(src, dst);
            }
        }

        public void Play(Material material, float duration, bool reverse)
        {
            this.material = Instantiate(material);
            this.duration = duration;
            this.currentDuration = 1;
            this.reverse = reverse;
        }

        public void Initialize()
        {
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

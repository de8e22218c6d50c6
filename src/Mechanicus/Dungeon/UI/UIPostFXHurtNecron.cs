/*
 * Plays a timed full-screen hurt effect. Play copies the material and counts currentDuration up
 * from 0 to duration. Each rendered frame feeds the copy a _Slider value that rises and falls
 * back, plus a Fade that climbs from 0 to 1. Once the count reaches duration the material is
 * dropped and frames pass through unchanged. With alwaysActive set, the timing values are skipped.
 */
using UnityEngine;
using Vectrosity;

namespace Mechanicus.Dungeon.UI
{
    public class UIPostFXHurtNecron : MonoBehaviour, IUIElement
    {
        public bool alwaysActive;
        public Material material;
        private float currentDuration;
        private float duration;

        void Update()
        {
            if (currentDuration < duration)
            {
                currentDuration += Time.deltaTime;
            }
            else
            {
                enabled = false;
            }
        }

        void OnDisable()
        {
            if (material != null)
            {
                material.SetFloat("_Slider", 0);
            }
        }

        void OnRenderImage(RenderTexture src, RenderTexture dst)
        {
            if (material != null)
            {
                if (alwaysActive)
                {
                    Graphics.Blit(src, dst, material);
                }
                else
                {
                    // This is a triangle wave over the elapsed fraction t, equal to 2 * (0.5 - |t
                    // - 0.5|). With duration 1, t = 0.25 gives 0.5, t = 0.5 gives 1, and t = 1
                    // gives 0.
                    float f = (Mathf.Abs((currentDuration / duration) - 0.5f) * -1)+0.5f;
                    f *= 2;
                    material.SetFloat("_Slider", f);
                    material.SetFloat("Fade", (currentDuration * (1f / duration)));
                    Graphics.Blit(src, dst, material);

                    if (currentDuration >= duration)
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
            this.currentDuration = 0;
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

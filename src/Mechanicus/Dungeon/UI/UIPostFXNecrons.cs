/*
 * Shows a Necron overlay whose Image material has its _Slider set to 1 and tweened down to 0 over
 * the given duration. Activating the object triggers OnEnable, which finds the child
 * ParticleSystem once and restarts it from empty each time.
 */
using UnityEngine;
using DG.Tweening;

namespace Mechanicus.Dungeon.UI
{
    public class UIPostFXNecrons : MonoBehaviour, IUIElement
    {
        private ParticleSystem vfx;

        void Start()
        {

        }

        void OnEnable()
        {
            if (vfx == null)
            {
                vfx = GetComponentInChildren<ParticleSystem>();
            }
            if (vfx != null)
            {
                vfx.Clear();
                vfx.Play();
            }
        }

        public void Show(float duration)
        {
            gameObject.SetActive(true);
            Material material = GetComponent<UnityEngine.UI.Image>().material;
            material.SetFloat("_Slider", 1);

            // The tween reads and writes the material's own _Slider, so it starts from the 1 just
            // set.
            DOTween.To(() => material.GetFloat("_Slider"), (x) =>
            {
                material.SetFloat("_Slider", x);
            }, 0, duration);
        }

        public void Initialize()
        {
            Hide();
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}

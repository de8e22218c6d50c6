/*
 * Displays a resource count through a cost handler and animates gains. Initialize() caches the
 * parent canvas and hides the particle attractor, and Initialize(int) sets the starting count. Add
 * can play a particle effect that starts at a viewport point and flies toward the scene's
 * ParticleReceiver. In every case Add starts a coroutine that adds the amount after one second
 * and, three seconds later, returns the attractor under this object and hides it.
 */
using ZenveVik.Inputs;
using DG.Tweening;
using System.Collections;
using ZenveVik.TimeManager;

namespace Mechanicus.Dungeon.UI
{
    using Mechanicus.ArkMechanicus.UI;
    using UnityEngine;
    public class UIResourceBlackstone : MonoBehaviour, IUIElement
    {
        [SerializeField]
        private UIArkMechCostHandler costHandler;

        private int quantity;

        private Canvas canvas;
        private RectTransform canvasRectTransform;

        [SerializeField]
        private RectTransform fxAttractor;
        [SerializeField]
        private ParticleAttractor particleAttractor;

        public void Initialize()
        {
            // This must run before Add with showVfx, because the canvas RectTransform cached here
            // is used to position the effect.
            this.canvas = this.GetComponentInParent<Canvas>();
            this.canvasRectTransform = this.canvas.GetComponent<RectTransform>();

            this.fxAttractor.gameObject.SetActive(false);
        }

        public void Hide()
        {
        }

        public void Initialize(int number)
        {
            this.quantity = number;
            this.costHandler.Initialize(this.quantity, false, true, false);
        }

        public void Add(Vector3 viewportPosition, int number, bool showVfx = false)
        {
            if (showVfx)
            {
                var receiver = FindObjectOfType<ParticleReceiver>();

                if (receiver != null)
                {
                    particleAttractor.target = receiver.transform;

                    if (particleAttractor.target != null)
                    {
                        fxAttractor.gameObject.SetActive(true);

                        // Converts a viewport position (0 to 1 on each axis) into an offset from
                        // the canvas centre. For example, on a 1920 x 1080 canvas the point (0.5,
                        // 0.5) maps to (0, 0) and (0, 0) maps to (-960, -540).
                        var pos = new Vector3(viewportPosition.x * canvasRectTransform.sizeDelta.x - canvasRectTransform.sizeDelta.x * 0.5f, viewportPosition.y * canvasRectTransform.sizeDelta.y - canvasRectTransform.sizeDelta.y * 0.5f, 0);

                        // The attractor is moved under the canvas so that its anchored position is
                        // measured in canvas space. AddDelayed moves it back.
                        this.fxAttractor.transform.SetParent(canvasRectTransform);
                        this.fxAttractor.GetComponent<RectTransform>().anchoredPosition3D = pos;

                        receiver.gameObject.SafePlayOneShotAttached("event:/SFX/M_FX_Gain_de_DATA_on_Screen");
                        receiver.ShowFx();
                    }
                }
            }


            // The count update runs whether or not the effect played.
            this.StartCoroutine(AddDelayed(number));
        }

        IEnumerator AddDelayed(int number)
        {
            yield return new WaitForSeconds(1.0f);

            this.gameObject.SafePlayOneShotAttached("event:/UI/M_UI_Iteration");

            // The count changes only after the one-second wait. Overlapping Add calls each start
            // their own coroutine, and each adds its own number.
            this.quantity += number;
            this.costHandler.Initialize(this.quantity, false, true, false);

            yield return new WaitForSeconds(3.0f);

            this.fxAttractor.transform.SetParent(this.transform);
            this.fxAttractor.gameObject.SetActive(false);
        }

    }
}

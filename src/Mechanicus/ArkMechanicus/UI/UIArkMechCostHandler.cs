/*
 * Displays a cost number in a TextMeshPro label. Initialize sets the target and works out a step
 * rate, then Update moves currentCost one unit at a time through UpdateNumber until it matches the
 * target, rewriting the label on every tweening frame. Evaluate can tint the label red when the
 * target is negative or exceeds ArkMechanicusConfig.ResourceDataOwned.
 */
using Mechanicus.ArkMechanicus.Config;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechCostHandler : MonoBehaviour
    {
        private int cost;
        private bool evaluate;

        [SerializeField] private TextMeshProUGUI txtCost;

        private Color color;
        private bool tween;
        private float speed = 30f;
        private float currentDelay;
        private int currentCost;
        private bool sfx;
        private string sfxEvent;

        private void Awake()
        {
            // Cached so Evaluate can restore the label's original color after showing red.
            color = txtCost.color;
        }

        private void Update()
        {
            if (tween)
            {
                if (currentCost != cost)
                {
                    float dt = Time.deltaTime;

                    // Takes as many whole step intervals as fit in this frame's time, so a low
                    // frame rate doesn't slow the count; the delay timer below adds one more step
                    // each time it runs out.
                    while (dt > 1f / speed)
                    {
                        dt -= 1f / speed;
                        UpdateNumber();
                    }

                    currentDelay -= Time.deltaTime;

                    if (currentDelay <= 0f)
                    {
                        currentDelay = 1f / speed;

                        UpdateNumber();
                    }
                }
                else
                {
                    tween = false;
                }

                txtCost.text = string.Empty + currentCost;

                Evaluate();
            }
        }

        private void UpdateNumber()
        {
            if (sfx && !string.IsNullOrEmpty(sfxEvent))
            {
                FmodExtensions.SafePlayOneShotAttached(this.gameObject, sfxEvent);
            }
        
            if (currentCost < cost)
            {
                currentCost++;
            }

            if (currentCost > cost)
            {
                currentCost--;
            }
        }

        public void Initialize(int cost, bool evaluate = false, bool tween = true, bool reset = false, bool sfx = false, string sfxEvent = null)
        {
            this.cost = cost;
            this.evaluate = evaluate;
            this.tween = tween;

            this.sfx = sfx;
            this.sfxEvent = sfxEvent;

            if (reset)
            {
                currentCost = 0;
            }

            // At least 50 steps per second, and more when the gap is bigger, so a large change
            // finishes in about a second: going from 0 to 120 gives speed 120, one step every
            // 1/120 s.
            speed = Mathf.Max(50f, Mathf.Abs(cost - currentCost));
            currentDelay = 1f / speed;
        
            // Without tweening the label jumps straight to the target, but currentCost keeps its
            // old value, so a later tweened call counts from there.
            if (!tween)
            {
                txtCost.text = (string.Empty + cost);
            }

            Evaluate();
        }

        private void Evaluate()
        {
            if (evaluate)
            {
                // The label turns red when the cost is negative or greater than the resources
                // owned, and otherwise shows the cached color.
                txtCost.color = cost <= ArkMechanicusConfig.ResourceDataOwned && cost >= 0 ? color : Color.red;
            }
        }
    }
}

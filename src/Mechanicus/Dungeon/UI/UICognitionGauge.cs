/*
 * Shows the cognition points as one row of UICognitionItem icons. The row is built the first time
 * any method needs it, sized from save data, and each icon is either filled or faded depending on
 * currentValue. SetValue redraws at once. Gain and Spend change currentValue immediately but
 * animate the icons one by one, 0.5 seconds apart, in a coroutine. Preview marks a cost in red
 * until the next Refresh clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Mechanicus.Data.Constants;
using Mechanicus.Saves;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Mechanicus.Dungeon.UI
{
    public class UICognitionGauge : MonoBehaviour, IUIElement
    {
        public        UICognitionItem                prCognitionItem;
        public        UIPrefabContainer              pointContainer;
        private       int                            currentValue;
        private       List<UICognitionItem> cognitionItems = new List<UICognitionItem>();

        /// <summary>
        /// Clearing both the list and the container makes the next Setup rebuild the row, for
        /// example after the gauge size has changed.
        /// </summary>
        public void Initialize()
        {
            this.cognitionItems.Clear();
            this.pointContainer.Clear();
        }

        private void Setup()
        {
            // The row is built only once; later calls return early until Initialize empties the
            // list.
            if (this.cognitionItems.Count > 0)
            {
                return;
            }

            int size = SaveManager.Get().dataArk.tech.GetCognitionGaugeSize();
            for (int i = 0; i < size; i++)
            {
                var item = Object.Instantiate<UICognitionItem>(this.prCognitionItem);
                this.pointContainer.Push(item.transform);
                this.cognitionItems.Add(item);
            }
        }

        public void Hide()
        {
        }

        public void SetValue(int value)
        {
            this.Setup();
            this.currentValue = value;
            this.Refresh();
        }

        public void Gain(int value)
        {
            this.Setup();
            this.StartCoroutine(this.GainDelayed(value));
        }

        private IEnumerator GainDelayed(int value)
        {
            // currentValue changes before the animation, so Refresh or Preview during the
            // coroutine already see the new total. From 2 plus 3, icons 2, 3 and 4 light up.
            int maxValue = this.currentValue;
            this.currentValue += value;

            for (int i = maxValue; i < maxValue+value; i++)
            {
                // The loop stops at the first index outside the row, so a gain beyond the gauge
                // size only animates up to the last icon.
                if (i < 0 || i >= this.cognitionItems.Count)
                {
                    break;
                }

                UICognitionItem cognitionItem = this.cognitionItems[i];
                cognitionItem.Initialize();
                cognitionItem.Gain();

                // Each icon plays its gain effect for 0.5 seconds before it is set to the filled
                // color and its effects are reset.
                yield return new WaitForSeconds(0.5F);

                cognitionItem.GetComponent<Image>().DOKill();
                cognitionItem.GetComponent<Image>().color = ColorConstant.cognitionUIColor;

                cognitionItem.Initialize();
            }
        }

        public void Spend(int value)
        {
            this.Setup();
            this.StartCoroutine(this.SpendDelayed(value));
        }

        private IEnumerator SpendDelayed(int value)
        {
            int maxValue = this.currentValue;
            this.currentValue -= value;

            // It counts down from the old value. From 5 minus 2, i is 5 and then 4, which empties
            // icons 4 and 3 through the i-1 index; i reaching 0 stops the loop.
            for (int i = maxValue; i > maxValue-value; i--)
            {
                if (i <= 0)
                {
                    break;
                }

                if (i < 0 || i-1 >= this.cognitionItems.Count)
                {
                    break;
                }

                UICognitionItem cognitionItem = this.cognitionItems[i-1];
                cognitionItem.Initialize();
                cognitionItem.Spend();

                yield return new WaitForSeconds(0.5F);

                cognitionItem.GetComponent<Image>().DOKill();
                // This faint, nearly transparent white is the same empty color that Refresh uses.
                cognitionItem.GetComponent<Image>().color = new Color(1, 1, 1, 0.0627451F);

                cognitionItem.Initialize();
            }
        }

        public void Preview(int value)
        {
            this.Setup();
            // Refresh first kills the tweens and restores the colors, so any earlier preview is
            // cleared before the new one is drawn.
            this.Refresh();

            // If the cost exceeds what is held, every filled icon turns solid red; with 2 held and
            // a cost of 4, icons 0 and 1 turn red.
            if (value > this.currentValue)
            {
                for (int i = 0; i < this.currentValue; i++)
                {
                    if (i >= this.cognitionItems.Count || i < 0)
                    {
                        break;
                    }

                    this.cognitionItems[i].GetComponent<Image>().color = Color.red;
                }
            }
            else
            {
                // Otherwise only the top value icons pulse red in an endless yoyo: with 5 held and
                // a cost of 2, icons 3 and 4 pulse until the next Refresh.
                for (int i = this.currentValue - value; i < this.currentValue; i++)
                {
                    if (i >= this.cognitionItems.Count || i < 0)
                    {
                        break;
                    }
                
                    this.cognitionItems[i].GetComponent<Image>().DOColor(Color.red, 0.25F)
                        .SetLoops(-1, LoopType.Yoyo);
                }   
            }
        }

        public void Refresh()
        {
            this.Setup();
            foreach (var cognitionItem in cognitionItems)
            {
                cognitionItem.GetComponent<Image>().DOKill();
                // An icon whose index is at or above currentValue is drawn empty, and any below it
                // is drawn filled.
                cognitionItem.GetComponent<Image>().color =
                    this.cognitionItems.IndexOf(cognitionItem) >= this.currentValue ? new Color(1, 1, 1, 0.0627451F) : ColorConstant.cognitionUIColor;
            }
        }
    }
}

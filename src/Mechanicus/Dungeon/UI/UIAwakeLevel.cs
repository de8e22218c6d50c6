/*
 * Displays the dungeon's awake gauge: a numeric level label, a radial image fill animated with
 * DOTween, and one button per active dungeon modifier, all read from DungeonManager statics. Show
 * destroys leftover increase effects and then calls Refresh, which redraws the gauge and then the
 * modifier buttons. valueBeforeChange carries the raw awake value from one refresh to the next, so
 * RefreshGauge can tell a rise from a fall.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using TMPro;
using I2.Loc;

namespace Mechanicus.Dungeon.UI
{
    public class UIAwakeLevel : MonoBehaviour, IUIElement
    {
        public List<UIBtnAwakeEffect> btnAwakeEffects;
        public TextMeshProUGUI labelAwakeLevel;
        public Image imgGauge;

        /// <summary>
        /// Raw awake value seen at the previous RefreshGauge; it starts at 0.
        /// </summary>
        private int valueBeforeChange;
        [SerializeField] private GameObject goRotator;
        [SerializeField] private GameObject goFXStart;
        [SerializeField] private GameObject prefabFXIncreased;
        [SerializeField] private GameObject goIncreasedContainer;

        /// <summary>
        /// Clears the label and hides the element until Show is called.
        /// </summary>
        public void Initialize()
        {
            labelAwakeLevel.text = string.Empty;
            Hide();
        }

        public void Show()
        {
            foreach (Transform child in goIncreasedContainer.transform)
            {
                Destroy(child.gameObject);
            }
            gameObject.SetActive(true);
            Refresh();
        }

        public virtual void Refresh()
        {
            RefreshGauge();
            RefreshEffects();
        }

        protected void RefreshGauge()
        {
            int awakeLevel = (int)DungeonManager.dungeonAwakeGauge.GetCurrentAlarmLevel();
            labelAwakeLevel.text = awakeLevel.ToString();
            float fillValue = DungeonManager.dungeonAwakeGauge.GetNormalizedAwakeValue();
            // A normalized value below 0.01 means either a wrap after a rise or a real drop. If
            // the raw value rose, the gauge fills to full and is reset to empty when the tween
            // ends or is killed; otherwise it drains to 0.
            if (Mathf.Abs(fillValue) < 0.01f)
            {
                if (valueBeforeChange < DungeonManager.dungeonAwakeGauge.GetAwakeValue())
                {
                    FillTo(1f, 1f).OnKill(() => { imgGauge.fillAmount = 0f;});
                }
                else
                {
                    FillTo(0, 1f);
                }
            }
            else
            {
                // If the value fell while the image is already near empty, the fill jumps to 1
                // first. For example, with fill 0 and a new fraction of 0.6, the gauge jumps to 1
                // and then tweens down to 0.6.
                if (valueBeforeChange > DungeonManager.dungeonAwakeGauge.GetAwakeValue() && imgGauge.fillAmount < 0.01f)
                {
                    imgGauge.fillAmount = 1;
                }
                FillTo(fillValue, 1f);
            }
            valueBeforeChange = DungeonManager.dungeonAwakeGauge.GetAwakeValue();
        }

        /// <summary>
        /// Tweens the fill over tweenSpeed seconds. The rotator tracks the fill at 360 degrees per
        /// full gauge. From 0 to 0.5, nextStep becomes 0.2 on start, and an increase effect spawns
        /// at 0.2 and at 0.4; 0.6 is never reached. A falling tween never crosses nextStep, so it
        /// spawns nothing.
        /// </summary>
        public Tweener FillTo(float fillValue, float tweenSpeed = 1f, Ease tweenEase = Ease.InOutExpo)
        {
            float nextStep = imgGauge.fillAmount;
            return imgGauge.DOFillAmount(fillValue, tweenSpeed).SetEase(tweenEase)
                .OnStart(() =>
                {
                    if (Mathf.Abs(fillValue - imgGauge.fillAmount) > 0.01f)
                    {
                        goFXStart.SetActive(true);
                    }
                    nextStep += 0.2f;
                })
                .OnUpdate(() => {
                    goRotator.transform.localEulerAngles = new Vector3(0, 0, -imgGauge.fillAmount * 360f);
                    if (imgGauge.fillAmount >= nextStep)
                    {
                        nextStep += 0.2f;
                        GameObject instanceIncreased = Instantiate<GameObject>(prefabFXIncreased, goIncreasedContainer.transform);
                        instanceIncreased.transform.localEulerAngles = new Vector3(0, 0, -(imgGauge.fillAmount - 0.2f) * 360f);
                    }
                    })
                .OnComplete(() => { goFXStart.SetActive(false); });
        }

        /// <summary>
        /// Buttons beyond the modifier count are hidden, and modifiers beyond the button count are
        /// not shown. Each shown button gets the translated description and the icon of the
        /// modifier at its index.
        /// </summary>
        protected void RefreshEffects()
        {
            List<DungeonModifier> modifiers = DungeonManager.GetModifiers();

            for (int i = 0; i < btnAwakeEffects.Count; ++i)
            {
                if (i >= modifiers.Count)
                {
                    btnAwakeEffects[i].gameObject.SetActive(false);
                    continue;
                }
                btnAwakeEffects[i].gameObject.SetActive(true);
                btnAwakeEffects[i].SetDescription(new List<string> { LocalizationManager.GetTranslation(modifiers[i].description) });
                btnAwakeEffects[i].icon.sprite = modifiers[i].icon;
            }
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}

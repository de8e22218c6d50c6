/*
 * Shows an entity's health and its physical and energetic armor, with a gauge, number texts and a
 * ribbon picked by which armors remain. Refresh reads the three values from an INodeDestroyable
 * and passes them to SetHealth, SetArmorPhysical and SetArmorEnergetic. Each of these caches its
 * value and, only while revealed, updates its text and calls RefreshUI to rebuild the ribbon
 * layout. Unreveal hides the numbers, SetStateRegenerate swaps to a regeneration fill, and
 * SetStateNormal returns to whichever reveal state was last set. When disableTween is set, changes
 * apply instantly instead of through DOTween.
 */
using DG.Tweening;
using I2.Loc;
using Mechanicus.Data.Constants;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Entities;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.Dungeon.HUD
{
    public class HUDEntityLife : HUDElement
    {
        [SerializeField]
        private GameObject containerLife = null;

        [SerializeField]
        private Image imgRibbonLife = null;

        [SerializeField]
        private Image imgRibbonArmorPhysical = null;

        [SerializeField]
        private Image imgRibbonArmorEnergy = null;

        [SerializeField]
        private Image imgRibbonArmorFull = null;

        [SerializeField]
        private Image imgHealthGauge = null;

        [SerializeField]
        private TextMeshProUGUI txtHealth = null;

        [SerializeField]
        private Image imgArmorPhysical = null;

        [SerializeField]
        private Image imgArmorEnergy = null;

        [SerializeField]
        private TextMeshProUGUI txtArmorPhysic = null;

        [SerializeField]
        private TextMeshProUGUI txtArmorEnergy = null;

        [SerializeField]
        private GameObject containerRegenerate = null;

        [SerializeField]
        private Image imgRegenerateFill = null;

        [SerializeField]
        private TextMeshProUGUI txtRegenerate = null;

        /// <summary>
        /// Remembered so SetStateNormal can return to the revealed or unrevealed layout; Initialize
        /// sets it to true.
        /// </summary>
        private bool isRevealed;

        /// <summary>
        /// Cached values, written even while unrevealed; RefreshUI reads the two armor values to
        /// choose the ribbon.
        /// </summary>
        private int currentLife;
        private int currentLifeMax;
        private int currentArmorPhysical;
        private int currentArmorEnergy;

        /// <summary>
        /// When true, fill amounts and the pop-in scale snap to their targets instead of animating.
        /// </summary>
        public bool disableTween;

        public override void Initialize()
        {
            base.Initialize();

            isRevealed = true;
        }

        public override void Hide()
        {
            gameObject.SetActive(false);
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        /// <summary>
        /// Keeps the life container visible but hides all three number texts and the regeneration
        /// view.
        /// </summary>
        public void Unreveal()
        {
            isRevealed = false;

            containerLife.SetActive(true);
            txtHealth.gameObject.SetActive(false);
            txtArmorPhysic.gameObject.SetActive(false);
            txtArmorEnergy.gameObject.SetActive(false);
            containerRegenerate.SetActive(false);
        }

        /// <summary>
        /// Only toggles visibility; the texts keep whatever they last held until the next Set call
        /// writes them.
        /// </summary>
        public void Reveal()
        {
            isRevealed = true;

            containerLife.SetActive(true);
            txtHealth.gameObject.SetActive(true);
            txtArmorPhysic.gameObject.SetActive(true);
            txtArmorEnergy.gameObject.SetActive(true);
            containerRegenerate.SetActive(false);
        }

        /// <summary>
        /// Leaves isRevealed untouched, so a later SetStateNormal restores the previous reveal
        /// state.
        /// </summary>
        public void SetStateRegenerate()
        {
            containerLife.SetActive(false);
            txtHealth.gameObject.SetActive(false);
            txtArmorPhysic.gameObject.SetActive(false);
            txtArmorEnergy.gameObject.SetActive(false);
            containerRegenerate.SetActive(true);
        }

        /// <summary>
        /// The fill is clamped to the range 0.1 to 1, so a regeneration at zero still shows a
        /// sliver: current 0 of 5 gives 0.1, and 3 of 5 gives 0.6.
        /// </summary>
        public void SetPercentRegenerate(float current, float total)
        {
            if (disableTween)
            {
                imgRegenerateFill.fillAmount    = Mathf.Clamp(current / total, 0.1f, 1f);
                txtRegenerate.text  = current.ToString();
            }
            else
            {
                // Killing the running fill tween first keeps rapid updates from fighting over
                // fillAmount.
                DOTween.Kill(imgRegenerateFill, false);
                imgRegenerateFill.DOFillAmount(Mathf.Clamp(current / total, 0.1f, 1f), 0.3f);
                txtRegenerate.text  = current.ToString();
            }
        }

        public void SetStateNormal()
        {
            containerRegenerate.SetActive(false);
            if (isRevealed)
            {
                Reveal();
            }
            else
            {
                Unreveal();
            }

            if (disableTween)
            {
                transform.localScale    = Vector3.one;
            }
            else
            {
                // Pops the HUD in from zero scale with an overshoot ease; the kill stops an
                // earlier pop from running alongside this one.
                DOTween.Kill(transform, false);
                transform.localScale    = Vector3.zero;
                transform.DOScale(1f, 0.25f).SetEase(Ease.OutBack);
            }
        }

        /// <summary>
        /// maxHp only changes how the health text is written, as value/max instead of the value
        /// alone.
        /// </summary>
        public void Refresh(INodeDestroyable nodeDestroyable, bool maxHp = false)
        {
            SetHealth(nodeDestroyable.GetLife().Get(EntityLife.TYPE.HEALTH), nodeDestroyable.GetLife().GetMax(EntityLife.TYPE.HEALTH), maxHp);
            SetArmorPhysical(nodeDestroyable.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL));
            SetArmorEnergetic(nodeDestroyable.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC));
        }

        public void SetHealth(int value, int max, bool maxHp = false)
        {
            currentLife = value;
            currentLifeMax = max;

            if (!isRevealed)
            {
                return;
            }

            // For a value of 7 and a max of 10, this shows 7, or 7/10 when maxHp is set.
            txtHealth.text  = !maxHp ? value.ToString() : $"{value}/{max}";

            if (disableTween)
            {
                // The gauge ratio is value over max, so 7 of 10 fills 0.7.
                imgHealthGauge.fillAmount = (float)value / (float)max;
            }
            else
            {
                DOTween.Kill(imgHealthGauge, false);
                imgHealthGauge.DOFillAmount((float)value / (float)max, 0.3f);
            }

            RefreshUI();
        }

        public void SetArmorPhysical(int value)
        {
            currentArmorPhysical = value;

            if (!isRevealed)
            {
                return;
            }

            txtArmorPhysic.text = value.ToString();

            RefreshUI();
        }

        public void SetArmorEnergetic(int value)
        {
            currentArmorEnergy = value;

            if (!isRevealed)
            {
                return;
            }

            txtArmorEnergy.text = value.ToString();

            RefreshUI();
        }

        /// <summary>
        /// Turns every ribbon and armor icon off and resets the health text height, then enables
        /// one layout. Both armors show the full ribbon with icons 15 units left and right of
        /// centre; a single armor centres its icon on its own ribbon; no armor shows the plain life
        /// ribbon and lowers the health text from 22 to 12.
        /// </summary>
        private void RefreshUI()
        {
            imgRibbonLife.gameObject.SetActive(false);
            imgRibbonArmorPhysical.gameObject.SetActive(false);
            imgRibbonArmorEnergy.gameObject.SetActive(false);
            imgRibbonArmorFull.gameObject.SetActive(false);
            imgArmorPhysical.gameObject.SetActive(false);
            imgArmorEnergy.gameObject.SetActive(false);
            txtHealth.rectTransform.anchoredPosition    = new Vector2(0f, 22f);

            if (currentArmorPhysical > 0 && currentArmorEnergy > 0)
            {
                imgRibbonArmorFull.gameObject.SetActive(true);
                imgArmorPhysical.gameObject.SetActive(true);
                imgArmorPhysical.rectTransform.anchoredPosition = new Vector2(-15f, 0f);
                imgArmorEnergy.gameObject.SetActive(true);
                imgArmorEnergy.rectTransform.anchoredPosition   = new Vector2(15f, 0f);
            }
            else if (currentArmorPhysical > 0)
            {
                imgRibbonArmorPhysical.gameObject.SetActive(true);
                imgArmorPhysical.gameObject.SetActive(true);
                imgArmorPhysical.rectTransform.anchoredPosition = new Vector2(0f, 0f);
            }
            else if (currentArmorEnergy > 0)
            {
                imgRibbonArmorEnergy.gameObject.SetActive(true);
                imgArmorEnergy.gameObject.SetActive(true);
                imgArmorEnergy.rectTransform.anchoredPosition   = new Vector2(0f, 0f);
            }
            else
            {
                imgRibbonLife.gameObject.SetActive(true);

                txtHealth.rectTransform.anchoredPosition    = new Vector2(0f, 12f);
            }
        }
    }
}

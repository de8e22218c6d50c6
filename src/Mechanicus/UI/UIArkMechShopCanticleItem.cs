/*
 * Fills one canticle entry in the ark shop list from its data and the player's progress, and
 * reports hovers to its owner. Initialize shows a locked secret canticle as an unknown
 * placeholder; any other canticle gets a localized name with level, icon, effect lines and an
 * objective progress bar, with the task shown and the icon dimmed while locked. Pointer events
 * play a rollover sound and, unless the entry is secret, pass the canticle to onRollover and
 * onRollout.
 */
using Mechanicus.ArkMechanicus.Libraries;
using Mechanicus.Saves;
using Mechanicus.Data.Canticles;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using System;
using ZenveVik.AssetLibrary;
using TMPro;
using ZenveVik.I2Localization;
using I2.Loc;

namespace Mechanicus.UI
{
    [Serializable]
    public class UIArkMechShopCanticleItem : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
    {
        [SerializeField] private Canticle canticle;

        public Action<Canticle> onRollover;
        public Action onRollout;

        [SerializeField] private TextMeshProUGUI canticleName;
        [SerializeField] private TextMeshProUGUI canticleGoal;

        public Image imgIcon;
        public Image imgCanticleGoalProgress;

        [SerializeField] private GameObject taskGameObject;
        [SerializeField] private TextMeshProUGUI effect;

        /// <summary>
        /// Set by Secret and cleared at each Initialize, so an entry initialized again after
        /// unlocking reacts to hover again.
        /// </summary>
        private bool isSecret;


        public void Initialize()
        {
            bool isUnlocked = SaveManager.Get().dataArk.canticles.IsCanticleUnlocked(canticle);
            isSecret = false;

            if (!isUnlocked && canticle.canticleSecret)
            {
                Secret();
                return;
            }

            canticleName.text = I2LocalizationManager.TranslateAndFormat(canticle.canticleName);

            // Levels other than the three listed add no suffix to the name.
            switch (canticle.level)
            {
                case CANTICLE_LEVEL.LVL_1:
                    canticleName.text = canticleName.text + " " + I2LocalizationManager.Format(ScriptLocalization.Canticle.CanticleLevel, 1); break;
                case CANTICLE_LEVEL.LVL_2:
                    canticleName.text = canticleName.text + " " + I2LocalizationManager.Format(ScriptLocalization.Canticle.CanticleLevel, 2); break;
                case CANTICLE_LEVEL.LVL_3:
                    canticleName.text = canticleName.text + " " + I2LocalizationManager.Format(ScriptLocalization.Canticle.CanticleLevel, 3); break;
            }

            imgIcon.sprite = canticle.icon;

            effect.text = string.Empty;
            // Each description line ends with a newline, including the last.
            foreach (ILocalizable loc in canticle.GetDescription())
            {
                effect.text += loc.Translate() + "\n";

            }



            // The bar width is the X scale. It is reset to empty first, so an entry with no
            // objective or with a zero target shows no progress.
            imgCanticleGoalProgress.transform.localScale = new Vector3(0, 1, 1);

            if (canticle.unlockObjective != null)
            {
                int currentValue = canticle.unlockObjective.GetCurrentValue(SaveManager.Get().dataArk.gameStats);
                int unlockValue = canticle.unlockObjective.GetUnlockValue();
                canticleGoal.text = canticle.unlockObjective.GetUnlockRequirement();
                canticleGoal.text = canticleGoal.text + " " + I2LocalizationManager.Format(ScriptLocalization.Canticle.CanticleProgression, currentValue, unlockValue);

                if (unlockValue > 0)
                {
                    // Example: 3 of 10 gives 0.3, and 12 of 10 clamps to 1. The cast avoids
                    // integer division, which would give 0.
                    float s = Mathf.Clamp01(currentValue / (float)unlockValue);
                    imgCanticleGoalProgress.transform.localScale = new Vector3(s, 1, 1);
                }
            }
            else
            {
                // A dash stands in for the goal when the canticle has no unlock objective.
                canticleGoal.text = "-";
            }

            taskGameObject.SetActive(!isUnlocked);
            effect.gameObject.SetActive(isUnlocked);
            // Locked icons use Color.white * 0.25, which also scales alpha to 0.25.
            imgIcon.color = !isUnlocked ? Color.white * 0.25f : Color.white;
        }

        private void Secret()
        {
            isSecret = true;
            canticleName.text = ScriptLocalization.Canticle.CanticleUnknown;

            taskGameObject.SetActive(true);
            effect.gameObject.SetActive(false);
            imgIcon.color = Color.white;
            imgCanticleGoalProgress.transform.localScale = new Vector3(0, 1, 1);
            canticleGoal.text = ScriptLocalization.Canticle.CanticleUnknown;

            imgIcon.sprite = AssetLibrary.Get<UILibrary>().sprCanticleUnknow;
        }

        public void OnPointerEnter(PointerEventData eventData)
        {
            // The sound plays even for secret entries; only the callbacks are skipped.
            FmodExtensions.SafePlayOneShotAttached(this.gameObject, "event:/UI/M_UI_Rollover_Cantiques");

            if (isSecret)
            {
                return;
            }

            onRollover?.Invoke(canticle);
        }

        public void OnPointerExit(PointerEventData eventData)
        {
            if (isSecret)
            {
                return;
            }

            onRollout?.Invoke();
        }

    }
}

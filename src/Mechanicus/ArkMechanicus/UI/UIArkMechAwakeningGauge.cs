/*
 * Shows the countdown value from ArkMechanicusConfig as a percentage label and as a horizontal bar
 * whose width scales with the value. Awake records the gauge's authored width as the 100% width.
 * While enabled, the component listens for countdown changes. Initialize sets visibility from the
 * save's tutorial state and pushes the current countdown, so the display is correct before any
 * change event fires.
 */
using System.Globalization;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.ArkMechanicus.Config;
using Mechanicus.Saves;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechAwakeningGauge : MonoBehaviour, IInitializable
    {
        public TextMeshProUGUI txtCountdownSupFifty;
        public TextMeshProUGUI txtCountdownInfFifty;
        public Image gauge;
        
        /// <summary>
        /// Bar width at 100%, captured once from the gauge's initial size; GetWidth scales from it,
        /// so the gauge must not be resized before Awake.
        /// </summary>
        private float width;

        private void Awake()
        {
            width = this.gauge.rectTransform.sizeDelta.x;
            
        }

        void Start()
        {
            gameObject.SetActive(false);
        }

        private void OnEnable()
        {
            ArkMechanicusConfig.OnCountdownValueChanged += OnCountdownValueChanged;
        }
        
        private void OnDisable()
        {
            ArkMechanicusConfig.OnCountdownValueChanged -= OnCountdownValueChanged;
        }

        private void OnCountdownValueChanged(float value)
        {
            txtCountdownInfFifty.text = value.ToString(CultureInfo.InvariantCulture) + "%";
            txtCountdownSupFifty.text = value.ToString(CultureInfo.InvariantCulture) + "%";
            
            // Only one of the two labels is visible at a time: at exactly 50 the lower label
            // shows, above 50 the upper one.
            txtCountdownInfFifty.gameObject.SetActive(value <= 50);
            txtCountdownSupFifty.gameObject.SetActive(value > 50);
            // Height is forced to 36 whatever the authored height is.
            this.gauge.rectTransform.sizeDelta = new Vector2(GetWidth(value), 36);
        }

        public float GetWidth(float value)
        {
            // The value is a percentage: with width 400, a value of 25 gives 25 * 0.01 * 400 =
            // 100.
            return value * 0.01f * width;
        }

        public void Initialize()
        {
            gameObject.SetActive(SaveManager.Get().dataArk.story.IsBackFromTutorialEnded());
            this.OnCountdownValueChanged(ArkMechanicusConfig.OverallNecronCountdown);
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }
    }
}

/*
 * Card showing one canticle's icon, translated name, effect lines and flavor text. Clicks on the
 * card are reported through onClick with that canticle.
 */
using I2.Loc;
using System;
using ZenveVik.I2Localization;
using JetBrains.Annotations;
using Mechanicus.Data.Canticles;
using Mechanicus.Dungeon.Data.Skills;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Mechanicus.UI
{
    [Serializable]
    public class UICanticleCard : MonoBehaviour, IPointerClickHandler
    {
        [SerializeField]
        private TextMeshProUGUI canticleName;

        [SerializeField]
        private TextMeshProUGUI canticleEffect;

        [SerializeField]
        private TextMeshProUGUI canticleFluff;

        public RectTransform content;

        public Image imgIcon;
        
        public Image mask;
        
        private Canticle canticle;

        public Action<Canticle> onClick;

        /// <summary>
        /// Stores the canticle for later clicks and GetCanticle, then activates the card. The
        /// effect text is rebuilt from empty on each call, adding one translated description line
        /// plus a newline per entry. Two lines give "A\nB\n", and no lines leave it empty.
        /// </summary>
        public void Initialize([NotNull] Canticle canticle)
        {
            this.canticle = canticle;

            gameObject.SetActive(true);
            
            imgIcon.sprite = canticle.icon;
            canticleName.text = LocalizationManager.GetTranslation(canticle.canticleName);
            
            canticleEffect.text = string.Empty;
            foreach (ILocalizable txt in canticle.GetDescription())
            {
                canticleEffect.text += txt.Translate() + "\n";
            }
            
            canticleFluff.text = LocalizationManager.GetTranslation(canticle.canticleFluff);
        }

        /// <summary>
        /// Cloning the material gives this card its own copy, so changes to this mask's material do
        /// not reach other cards sharing the original.
        /// </summary>
        private void Awake()
        {
            mask.material = Object.Instantiate(mask.material);
        }

        public void Show()
        {
            gameObject.SetActive(true);
        }

        public void Hide()
        {
            gameObject.SetActive(false);
        }

        public Canticle GetCanticle()
        {
            return canticle;
        }

        /// <summary>
        /// With no listener nothing happens. Before Initialize, the listener receives null.
        /// </summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            onClick?.Invoke(canticle);
        }
    }
}

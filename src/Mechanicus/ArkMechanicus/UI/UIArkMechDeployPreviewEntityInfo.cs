/*
 * Fills a header panel with an entity's portrait, name, life bar, level and experience. A single
 * life bar is created in Awake and reused by every Populate call. Techpriests show their portrait,
 * current life against maximum HP, level and experience. Every other entity hides the portrait,
 * shows full health, and shows zero level and experience with a full bar.
 */
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Data.Attributes;
using UnityEngine;
using UnityEngine.UI;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UIArkMechDeployPreviewEntityInfo : MonoBehaviour, IUIArkMechEntityData
    {
        public Image portrait;
        public Text entityName;
        public GameObject portraitContainer;

        public HUDEntityLife prefabEntityLife;
        private HUDEntityLife lifeInstance;
        public RectTransform lifeContainer;

        public Text levelText;
        public Text experienceText;
        public Image experienceBar;

        private void Awake()
        {
            // Awake has to run before Populate, because Populate writes to this instance without a
            // null check.
            this.lifeInstance = Instantiate(this.prefabEntityLife);
            this.lifeInstance.GetComponent<RectTransform>().SetParent(this.lifeContainer, false);
            this.lifeInstance.transform.localPosition = Vector3.zero;
            this.lifeInstance.Reveal();
        }

        public void Populate(EntityData data)
        {
            AttributeModifierContainer attributes = data.GetAttributes();

            TechpriestData techpriest = data as TechpriestData;
            if (techpriest != null)
            {
                this.portrait.sprite = techpriest.GetInfo().avatarEnabled;
                this.portrait.material = techpriest.GetInfo().matAvatar;
                this.portraitContainer.SetActive(true);
                // The attribute values are cast to int, which drops any fractional part before
                // they reach the life bar.
                lifeInstance.SetHealth(techpriest.GetLife(), (int)attributes.GetValue<AttributeHPMax>(), false);

                lifeInstance.SetArmorEnergetic((int)attributes.GetValue<AttributeArmorEnergeticMax>());
                lifeInstance.SetArmorPhysical((int)attributes.GetValue<AttributeArmorPhysicalMax>());

                levelText.text = techpriest.level.ToString();
                experienceText.text = techpriest.xp.ToString();

                experienceBar.fillAmount = 0.7f;
            }
            else
            {
                this.portraitContainer.SetActive(false);
                // No current life is read for non-techpriest entities here, so maximum HP is used
                // for both current and maximum.
                lifeInstance.SetHealth((int)attributes.GetValue<AttributeHPMax>(), (int)attributes.GetValue<AttributeHPMax>(), false);
                lifeInstance.SetArmorEnergetic((int)attributes.GetValue<AttributeArmorEnergeticMax>());
                lifeInstance.SetArmorPhysical((int)attributes.GetValue<AttributeArmorPhysicalMax>());

                experienceText.text = "0";
                levelText.text = "0";
                experienceBar.fillAmount = 1f;
            }

            // The name is set after either branch, so it updates for every entity type.
            entityName.text = data.GetName();
        }
    }
}

/*
 * Shows a details panel for one piece of equipment: its name, its description, a combined text
 * row, one row per additional skill and a plug-cost gauge. Show turns the panel on and can anchor
 * it beside its parent, away from the cursor's quarter of the screen. It then rebuilds the rows in
 * SetEquipment and calls Display, which hides the content briefly before revealing it and plays an
 * opening sound. Hide turns off both the content and the panel; it also runs when the panel is
 * disabled or Escape is pressed.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

using TMPro;
using Mechanicus.ArkMechanicus.UI;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using ZenveVik.I2Localization;
using System;
using Sirenix.OdinInspector;
using JetBrains.Annotations;
using Mechanicus.Data.Customizations;

namespace Mechanicus.ArkMechanicus
{
    public class UIEquipmentInfos : MonoBehaviour
    {
        [SerializeField] private TextMeshProUGUI txtEquipmentName;
        public UIEquipmentInfosSkill prEquipmentInfosSkill;
        public GameObject content;
        public UnityEngine.UI.Image imgBg;
        public TextMeshProUGUI txtItemDescription;
        public UIArkMechTechpriestCustomizationGauge customizationGauge;

        [SerializeField] [DrawWithUnity, FMODUnity.EventRef] private string openObjectEvent;
        [SerializeField] [DrawWithUnity, FMODUnity.EventRef] private string openWeaponEvent;

        /// <summary>
        /// Parents the panel and resets its transform so that it sits at the parent's origin.
        /// </summary>
        public void Init(Transform parent)
        {
            transform.SetParent(parent);
            transform.localScale = Vector3.one;
            transform.localPosition = Vector3.zero;
            transform.localEulerAngles = Vector3.zero;
        }

        private void OnDisable()
        {
            Hide();
        }

        private void Update()
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Hide();
            }
        }

        /// <summary>
        /// When an equipment is given, a sound plays only if its slot is WEAPON_LEFT or
        /// WEAPON_RIGHT; when none is given, the object sound plays.
        /// </summary>
        public void Display(IEquipment customizationEquipment = null)
        {
            StartCoroutine(DisplayDelayed());

            if(customizationEquipment != null)
            {
                if(customizationEquipment.GetInfo().Slot == SLOT.WEAPON_LEFT || customizationEquipment.GetInfo().Slot == SLOT.WEAPON_RIGHT)
                {
                    FmodExtensions.SafePlayOneShotAttached(gameObject, openWeaponEvent);
                }
            }
            else
            {
                FmodExtensions.SafePlayOneShotAttached(gameObject, openObjectEvent);
            }
        }

        /// <summary>
        /// The content stays hidden for 0.15 s, then appears, and the background material's
        /// _transition value is set to 1. Hiding the panel before then ends the coroutine, since
        /// Unity stops coroutines on objects that become inactive.
        /// </summary>
        IEnumerator DisplayDelayed()
        {
            content.gameObject.SetActive(false);
            yield return new WaitForSeconds(.15f);
            content.gameObject.SetActive(true);

            var mat = imgBg.material;
            mat.SetFloat("_transition", 1);
        }

        /// <summary>
        /// Rebuilds the panel from scratch. Rows from any earlier call are destroyed and the texts
        /// are cleared. A fresh instance of the equipment is initialised on the blank entity so its
        /// behaviours and skills can be read.
        /// </summary>
        private void SetEquipment([NotNull]Equipment equipment)
        {
            foreach (UIEquipmentInfosSkill skill in content.GetComponentsInChildren<UIEquipmentInfosSkill>(true))
            {
                Destroy(skill.gameObject);
            }

            IEquipment iEquipment = new EquipmentInstance(equipment);
            iEquipment.Initialize(Entities.EntityEmpty.blank);

            txtEquipmentName.text = string.Empty;
            txtItemDescription.text = string.Empty;

            EquipmentBehaviourDescription description = iEquipment.Get<EquipmentBehaviourDescription>();
            if (description != null)
            {
                txtEquipmentName.text = I2LocalizationManager.TranslateAndFormat(description.equipmentName);
                txtItemDescription.text = I2LocalizationManager.TranslateAndFormat(description.equipmentDescription);

                // The description object is shown only when the description has text.
                txtItemDescription.gameObject.SetActive(txtItemDescription.text != string.Empty);

                string allDescription = string.Empty;
                // Joins the entries with a newline between them but none after the last. With 3
                // entries, _added becomes 2 and then 3 after the first two (both ≤ 3, so newlines
                // are added) and 4 after the third (no newline).
                int _added = 1;
                IEnumerable<ILocalizable> toDescription = description.GetDescription();

                if(toDescription != null)
                {
                    int toDescriptionCount = toDescription.Count();
                    foreach (ILocalizable localizable in toDescription)
                    {
                        allDescription += localizable.Translate();
                        _added++;
                        if (_added <= toDescriptionCount)
                        {
                            allDescription += "\n";
                        }
                    }

                    // All entries go into a single row, which is created only when there is at
                    // least one entry.
                    if(toDescriptionCount > 0)
                    {
                        UIEquipmentInfosSkill skill = Instantiate(prEquipmentInfosSkill, content.transform);
                        skill.transform.localScale = Vector3.one;
                        skill.transform.localEulerAngles = Vector3.zero;
                        skill.transform.localPosition = Vector3.zero;                        
                        skill.SetEquipment(allDescription);
                    }
                }

                // Shows the plug cost from the techpriest customization behaviour; this runs only
                // when a description behaviour exists.
                customizationGauge.Populate(iEquipment.Get<EquipmentBehaviourModelCustomizeTechpriest>().GetPlugCost());
            }

            foreach (ISkill skill in iEquipment.GetAdditionalSkills())
            {
                UIEquipmentInfosSkill uISkill = Instantiate(prEquipmentInfosSkill, content.transform);
                uISkill.transform.localScale = Vector3.one;
                uISkill.transform.localEulerAngles = Vector3.zero;
                uISkill.transform.localPosition = Vector3.zero;

                // Each skill is initialised against the new instance before its row is filled.
                skill.Initialize(iEquipment, iEquipment.GetSkillable());
                uISkill.SetSkill(skill);
            }
        }

        public void Hide()
        {
            content.gameObject.SetActive(false);
            gameObject.SetActive(false);
        }


        /// <summary>
        /// gameObject is activated first so that Display can start its coroutine. With auto on, the
        /// halves of the screen the cursor is in decide the anchoring; with auto off, the current
        /// layout is kept.
        /// </summary>
        public void Show(Equipment equipment, IEquipment customizationEquipment = null, int cost = 0, bool auto = true)
        {
            gameObject.SetActive(true);
            if (auto)
            {
                RectTransform pivot = GetComponent<RectTransform>();
                // Cursor right of centre, e.g. x = 1500 against a 1920-wide resolution (1500 >
                // 960): the panel anchors to the parent's left edge with its pivot on its right
                // side, so it opens leftward. Otherwise it opens rightward from the parent's right
                // edge.
                if (Input.mousePosition.x > Screen.currentResolution.width / 2f)
                {
                    pivot.anchorMin = new Vector2(0, pivot.anchorMin.y);
                    pivot.anchorMax = new Vector2(0, pivot.anchorMax.y);
                    pivot.pivot = new Vector2(1, pivot.pivot.y);
                }
                else
                {
                    pivot.anchorMin = new Vector2(1, pivot.anchorMin.y);
                    pivot.anchorMax = new Vector2(1, pivot.anchorMax.y);
                    pivot.pivot = new Vector2(0, pivot.pivot.y);
                }

                // In the upper half the top edges align and the panel hangs downward; in the lower
                // half the bottom edges align and it grows upward.
                if (Input.mousePosition.y > Screen.currentResolution.height / 2f)
                {
                    pivot.anchorMin = new Vector2(pivot.anchorMin.x, 1);
                    pivot.anchorMax = new Vector2(pivot.anchorMax.x, 1);
                    pivot.pivot = new Vector2(pivot.pivot.x, 1);
                }
                else
                {
                    pivot.anchorMin = new Vector2(pivot.anchorMin.x, 0);
                    pivot.anchorMax = new Vector2(pivot.anchorMax.x, 0);
                    pivot.pivot = new Vector2(pivot.pivot.x, 0);
                }

                // A zero offset places the chosen pivot exactly on the chosen anchor.
                pivot.anchoredPosition = Vector2.zero;

            }

            content.gameObject.SetActive(true);
            SetEquipment(equipment);
            Display(customizationEquipment);
        }
    }
}

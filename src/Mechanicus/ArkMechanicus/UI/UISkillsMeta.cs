/*
 * Skill panel for ark entity screens. While enabled, it listens for hovers on weapon buttons and
 * passive items and routes them to a child UISkillInfoContainer. It hides reload-tagged skills and
 * always uses the library's skill button prefab. Populate displays the entity's skills, then sets
 * the cognition gauge to 5 for a techpriest and 4 for any other entity.
 */
using UnityEngine;

using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.UI;
using I2.Loc;
using TMPro;
using UnityEngine.UI;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.ArkMechanicus.Libraries;
using ZenveVik.AssetLibrary;
using Mechanicus.Saves;
using static Mechanicus.Dungeon.Data.Skills.SkillBehaviourTag;

namespace Mechanicus.ArkMechanicus.UI
{
    public class UISkillsMeta : UISkills, IUIArkMechEntityData, IUIArkMechTechpriest
    {
        public UICognitionGauge cognitionGauge;

        private void OnEnable()
        {
            UIBtnSkillWeapon.OnHover += ShowSkillInfo;
            UIBtnSkillWeapon.OnHoverExit += HideSkillInfo;
            // Passive items use single assigned delegates rather than events, so the panel enabled
            // last takes them over, and disabling any panel clears them for all panels.
            UISkillsPassiveItem.onHover = ShowSkillInfo;
            UISkillsPassiveItem.onExit = HideSkillInfo;
        }

        private void OnDisable()
        {
            UIBtnSkillWeapon.OnHover -= ShowSkillInfo;
            UIBtnSkillWeapon.OnHoverExit -= HideSkillInfo;
            UISkillsPassiveItem.onHover = null;
            UISkillsPassiveItem.onExit = null;
        }

        protected override void Display()
        {
            // Without a pivot, Display shows nothing.
            if (pivot == null)
            {
                return;
            }
            
            pivot.SetActive(true);
        }

        protected override GameObject GetPrefabBtnSkill(ISkill skill)
        {
            return AssetLibrary.Get<UILibrary>().prBtnSkill;
        }

        protected override bool CanDisplaySkill(ISkill skill)
        {
            if(skill.GetBehaviourTag().Has(TAG.RELOAD))
            {
                return false;
            }
            return true;
        }

        public void Populate(EntityData entityData)
        {
            Display(entityData);

            if (cognitionGauge == null)
            {
                return;
            }

            TechpriestData techpriestData = entityData as TechpriestData;

            if (techpriestData != null)
            {
                cognitionGauge.SetValue(5);
                return;
            }
            else
            {
                cognitionGauge.SetValue(4);
                return;
            }
        }

        /// <summary>
        /// This forwards through the EntityData cast so both interface paths share one body, where
        /// the techpriest check yields 5.
        /// </summary>
        public void Populate(TechpriestData techpriestData)
        {
            Populate((EntityData)techpriestData);
        }
        public void ShowSkillInfo(ISkill skill)
        {
            // The search includes inactive children, so the info container is found even while it
            // is hidden.
            GetComponentInChildren<UISkillInfoContainer>(true).ShowFull(skill);
        }

        public void HideSkillInfo()
        {
            GetComponentInChildren<UISkillInfoContainer>(true).Hide();
        }
    }
}

/*
 * Dungeon version of the skill bar. Every skill without equipment uses the same button prefab from
 * the dungeon UI library, and the portrait gains a hover readout of the unit's name and life.
 * Display fills those HUD parts and the pointer handlers show or hide them, while SetBattleMod and
 * SetExploModAndShow toggle only the skill row.
 */
using ZenveVik.AssetLibrary;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;
using UnityEngine;

namespace Mechanicus.Dungeon.UI
{
    public class UISkillsDungeon : UISkills
    {
        #region Variables

        [SerializeField]private HUDTextInfo hudTextInfoName;
        [SerializeField]private HUDEntityLife hudEntityLife;

        #endregion
        
        #region Methods

        #region Abstract

        protected override GameObject GetPrefabBtnSkill(ISkill skill)
        {
            var prefab = AssetLibrary.Get<UIDungeonLibrary>().prefabBtnEquipment;
            
            return prefab;
        }

        protected override bool CanDisplaySkill(ISkill skill)
        {
            return true;
        }

        #endregion
        
        public override void Hide()
        {
            base.Hide();
            
            // The name and life readouts are hidden along with the bar, so they do not linger
            // without a portrait.
            hudTextInfoName.ForceHide();
            hudEntityLife.Hide();
        }

        /// <summary>
        /// Name and life are set only when the node is an INodeDestroyable. Reveal, Refresh and
        /// Hide run in that order, so the life values are current while the bar stays hidden until
        /// the pointer enters the portrait.
        /// </summary>
        public override void Display(INodeControllable nodeControllable)
        {
            base.Display(nodeControllable);

            var nodeDestroyable = nodeControllable as INodeDestroyable;
            if (nodeDestroyable != null)
            {
                hudTextInfoName.SetLine1(nodeDestroyable.GetName(), Color.white);
                hudEntityLife.Reveal();
                hudEntityLife.Refresh(nodeDestroyable, true);
                hudEntityLife.Hide();
            }
        }

        public void SetBattleMod()
        {
            skillsContainer.SetActive(true);
        }

        /// <summary>
        /// Show activates pivot, the row and the noosphere button; the row is then turned off
        /// again, leaving the portrait visible.
        /// </summary>
        public void SetExploModAndShow()
        {
            Show();
            skillsContainer.SetActive(false);
        }

        /// <summary>
        /// Shows the readouts that OnPointerExitPortrait and Display leave hidden.
        /// </summary>
        public void OnPointerEnterPortrait()
        {
            hudTextInfoName.ShowLine1(-1f);
            hudEntityLife.Show();
        }

        public void OnPointerExitPortrait()
        {
            hudTextInfoName.ForceHide();
            hudEntityLife.Hide();
        }

        #endregion
    }
}

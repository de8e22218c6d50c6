/*
 * Skill behaviour supplying the skill's icon, falling back to the owning equipment's big icon when
 * no sprite is assigned here.
 */
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;
using UnityEngine;
using UnityEngine.Assertions;

namespace Mechanicus.Dungeon.Data.Skills
{
    public class SkillBehaviourIcons : SkillBehaviour
    {
        #region > Persistent Data

        [SerializeField]
        [AssetList(Path = "/Content/UI/Sprites/Skills/Icons")]
        [InlineEditor(InlineEditorModes.GUIAndPreview, Expanded = true)]
        private Sprite icon;

        #endregion

        #region > Initialization

        /// <summary>
        /// Constructs a new instance of <see cref="SkillBehaviourIcons"/> with empty behaviour.
        /// </summary>
        public SkillBehaviourIcons() { }

        #endregion

        #region > Public Method

        protected override void Initialize() { }

        /// <summary>
        /// Lookup order is the serialized sprite, then the skill's equipment, then that equipment's
        /// icon behaviour; a missing equipment or icon behaviour yields null. For example, a skill
        /// with no sprite on equipment that has an icon behaviour returns that behaviour's iconBig.
        /// </summary>
        public Sprite GetIcon()
        {
            if (icon != null)
            {
                return icon;
            }

            IEquipment equipment = skill.GetEquipment();
            if (equipment == null)
            {
                return null;
            }

            EquipmentBehaviourIcon equipmentIcon = equipment.Get<EquipmentBehaviourIcon>();
            if (equipmentIcon == null)
            {
                return null;
            }

            return equipmentIcon.iconBig;
        }

        #endregion
    }
}

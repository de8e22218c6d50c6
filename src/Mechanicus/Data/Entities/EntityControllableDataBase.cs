/*
 * Holds the shared data of controllable units as an editor asset: combat characteristics,
 * behaviour flags, armor range, profile sprites and sounds, and the equipment and skill assets the
 * unit starts with. OnCreated builds runtime instances from those assets: one EquipmentInstance
 * per list entry and per slotted entry, one SkillInstance per skill, and one more for the move
 * skill. GetRefEquipments and GetRefSkills yield the asset lists, while GetEquipments and
 * GetSkills yield the instances. AddEquipment and AddSkills change only the asset collections, so
 * the instance lists stay as they are until OnCreated runs again.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using FMODUnity;
using I2.Loc;
using InspectorAttributes;
using JetBrains.Annotations;
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

/// <summary>
/// Pairs a behavior tree asset with a localization term under "Units/" that describes it; used by
/// the behaviors list.
/// </summary>
[System.Serializable]
public class EntityControllableBehaviorInfo
{
    [AssetsOnly]
    public ExternalBehaviorTree behaviorTree;

    [TermsPopup("Units/")]
    public string description = string.Empty;
}

namespace Mechanicus.Data.Entities
{
    public abstract class EntityControllableDataBase : EntityDataBase
    {
        public enum ARMOR_TYPE
        {
            RANDOM_SINGLE,
            RANDOM,
            PHYSICAL,
            ENERGETIC,
        }
        
        [NodeStyleGroup(1, "Characteristics")]
        // Damage
        public int damage;
        [NodeStyleGroup("Characteristics")]
        [Range(0, 100)]
        public int dodgeRate;
        [NodeStyleGroup("Characteristics")]
        [Range(0, 100)]
        public int criticalRate;
        [NodeStyleGroup("Characteristics")]
        public int criticalDamage;
        [NodeStyleGroup("Characteristics")]
        public int piercing;
        [NodeStyleGroup("Characteristics")]
        public int initiative;
        //Movement
        [NodeStyleGroup("Characteristics")]
        [SerializeField]
        private Skill skillMove;
        [NodeStyleGroup("Characteristics")]
        public int movementRangeMax;
        [NodeStyleGroup("Characteristics")]
        public float movementSpeed;
        [NodeStyleGroup("Characteristics")]
        public int cognitionPointCollect;
        [NodeStyleGroup("Characteristics")]
        public float noosphereRadius;
        [NodeStyleGroup("Characteristics")]

        public int deploymentCost;
        [NodeStyleGroup("Characteristics")]
        public int size;
        
        /// <summary>
        /// Stays null when skillMove is unassigned, and GetSkills then leaves it out.
        /// </summary>
        private ISkill skillMoveInstance;

        [NodeStyleGroup(2, "Behaviours")]
        // Behavior
        public bool reviveable;
        [NodeStyleGroup("Behaviours")]
        public bool isMetalic;
        [NodeStyleGroup("Behaviours")]
        public bool hasBlood;
        [NodeStyleGroup("Behaviours")]
        public int aiNbActionMax;
        [NodeStyleGroup("Behaviours")]
        public int randomHpDamage;
        [NodeStyleGroup("Behaviours")]
        public int armorMin;
        [NodeStyleGroup("Behaviours")]
        public int armorMax;

        [NodeStyleGroup("Behaviours")]
        public ARMOR_TYPE armorType;
        
        /// <summary>
        /// One equipment per slot. OnCreated iterates it with no null check, so it must be assigned
        /// before creation.
        /// </summary>
        [NotNull]
        [SerializeField]
        [NodeStyle(1)]
        [Required()]
        private Dictionary<SLOT, Equipment> slotEquipments;

        [NodeStyleGroup(1, "Profile")]
        [InlineEditor(InlineEditorModes.GUIAndPreview, InlineEditorObjectFieldModes.Boxed,Expanded = true)]
        public Sprite sprAvatar;
        
        [NodeStyleGroup(1, "Profile")]
        [InlineEditor(InlineEditorModes.GUIAndPreview, InlineEditorObjectFieldModes.Boxed,Expanded = true)]
        public Sprite sprAvatarDisabled;
        
        [NodeStyleGroup(1, "Profile")]
        public Material matAvatar;

        /// <summary>
        /// Base value only; callers read it through GetMissionDeploymentCost, which applies the
        /// tech reduction.
        /// </summary>
        [SerializeField]
        [NodeStyleGroup(1, "Profile")]
        private int missionDeploymentCost;
        
        [NodeStyleGroup(1, "Profile")]
        public int resourceEndMissionScore;

        [EventRef]
        [NodeStyleGroup(1, "Profile")]
        public string sfxSelectionHub;
        
        [EventRef]
        [NodeStyleGroup(1, "Profile")]
        public string sfxSelection;

        [SerializeField]
        [NodeStyleGroup(2, "Equipments")]
        private List<Equipment> equipments = new List<Equipment>();

        /// <summary>
        /// Filled only by OnCreated: list equipment first, then slotted equipment.
        /// </summary>
        private List<IEquipment> equipmentInstances = new List<IEquipment>();

        [SerializeField]
        [NodeStyleGroup(1, "Skills")]
        private List<Skill> skills = new List<Skill>();

        private List<ISkill> skillInstances = new List<ISkill>();

        [NodeStyleGroup(2, "Behaviors")]
        public List<EntityControllableBehaviorInfo> behaviors = new List<EntityControllableBehaviorInfo>();
        
        /// <summary>
        /// Base creation runs first. Because list equipment is added before slotted equipment,
        /// GetEquipments yields unslotted items ahead of slotted ones.
        /// </summary>
        protected override void OnCreated()
        {
            base.OnCreated();

            for (int i = 0; i < equipments.Count; i++)
            {
                IEquipment equipment = new EquipmentInstance(equipments[i]);

                equipmentInstances.Add(equipment);
            }
            
            foreach (var slotEquipment in slotEquipments)
            {
                IEquipment equipment = new EquipmentInstance(slotEquipment.Value);
                // Slotted instances take their slot from the dictionary key; instances built from
                // the plain list keep whatever slot their info already holds.
                equipment.GetInfo().Slot = slotEquipment.Key;
                equipmentInstances.Add(equipment);
            }
            
            for (int i = 0; i < skills.Count; i++)
            {
                ISkill skill = new SkillInstance(skills[i]);

                skillInstances.Add(skill);
            }
            
            if (skillMove != null)
            {
                skillMoveInstance = new SkillInstance(skillMove);
            }
        }

        /// <summary>
        /// Inserts or replaces the asset for a slot without creating an instance, so GetEquipments
        /// does not reflect it until instances are rebuilt.
        /// </summary>
        public void AddEquipment(SLOT slot, Equipment equipment)
        {
            if (!slotEquipments.ContainsKey(slot))
            {
                slotEquipments.Add(slot, equipment);
            }
            else
            {
                slotEquipments[slot] = equipment;
            }
        }

        public IEnumerable<Equipment> GetRefEquipments()
        {
            foreach (var equipment in equipments)
            {
                yield return equipment;
            }
        }


        public IEnumerable<IEquipment> GetEquipments()
        {
            foreach (var equipment in equipmentInstances)
            {
                yield return equipment;
            }
        }

        public IEnumerable<Skill> GetRefSkills()
        {
            foreach (var skill in skills)
            {
                yield return skill;
            }
        }

        public IEnumerable<ISkill> GetSkills()
        {
            foreach (var skill in skillInstances)
            {
                yield return skill;
            }

            if (skillMoveInstance != null)
            {
                yield return skillMoveInstance;
            }
        }

        /// <summary>
        /// Appends assets as given, duplicates included; skillInstances is untouched.
        /// </summary>
        public void AddSkills(IEnumerable<Skill> skillsToAdd)
        {
            skills.AddRange(skillsToAdd);
        }

        /// <summary>
        /// Returns the live dictionary, so edits by the caller change this asset's slots.
        /// </summary>
        public Dictionary<SLOT, Equipment> GetSlotEquipments()
        {
            return slotEquipments;
        }


        /// <summary>
        /// The percentage comes from the saved tech data, and the product is rounded to the nearest
        /// int, with halves going to the even neighbour: cost 10 with 25 gives 7.5, then 8; with 15
        /// it gives 8.5, then 8. No clamping is applied.
        /// </summary>
        public int GetMissionDeploymentCost()
        {
            var missionDeployCost = missionDeploymentCost;

            float reducePercent = SaveManager.Get().dataArk.tech.reduceTroopDeploymentCost;

            missionDeployCost = Mathf.RoundToInt(missionDeployCost * ((1f - (reducePercent / 100f))));
            
            return missionDeployCost;
        }
    }
}

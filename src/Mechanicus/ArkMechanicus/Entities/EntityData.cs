/*
 * Base data for a player-side unit: it holds the unit's base asset, an attribute container, and
 * the skill and equipment instances built from that asset. Create picks the subclass for the
 * asset's type, assigns a new guid and runs Setup. Setup fills default attributes, then skills,
 * then equipment, and the skill and equipment rebuild runs again after deserialization. Skills can
 * add attribute modifiers and equipment appends its extra skills to the skill list, so the setup
 * order matters.
 */
using System;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using I2.Loc;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.Entities
{
    [Serializable]
    public abstract class EntityData : UniqueObject,
        ISkillable,
        IEquipable,
        IAttributable
    {
        //----------------------------------------
        // VARIABLES
        //----------------------------------------

        [ShowInInspector] public EntityControllableDataBase baseData;

        /// <summary>
        /// Holds the base stats from SetDefaultAttributes plus the modifiers that skills add in
        /// SetupSkills.
        /// </summary>
        public AttributeModifierContainer attributes;

        /// <summary>
        /// Rebuilt from baseData's equipment references each time SetupEquipments runs.
        /// </summary>
        [ShowInInspector] protected List<IEquipment> equipmentsData;

        /// <summary>
        /// Holds the base asset's own skills, followed by the extra skills that each equipment
        /// grants.
        /// </summary>
        [ShowInInspector] protected List<ISkill> skillsData;

        //----------------------------------------
        // ABSTRACTS
        //----------------------------------------

        protected abstract void OnSerializing();
        protected abstract void OnDeserialized();
        public abstract GameObject SpawnGameObject();
        public abstract string GetName();
        public abstract int GetDeploymentCognitionCost();
        public abstract IEntityMechanicus CreateEntity();

        //----------------------------------------
        // EVENTS
        //----------------------------------------

        [System.Runtime.Serialization.OnSerializing]
        internal void OnSerializingMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // Serializers that honor the System.Runtime.Serialization callbacks call this before
            // writing; it passes the call to the subclass hook.
            OnSerializing();
        }

        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // The subclass hook runs first, then skills and equipment are rebuilt from baseData,
            // since those lists are derived rather than restored. The restored modifiers are
            // dropped first, as the rebuild adds them again.
            OnDeserialized();

            attributes.RemoveModifiers(attributes.GetAllModifiers());
            SetupSkills();
            SetupEquipments();
        }

        //----------------------------------------
        // METHODS
        //----------------------------------------

        public void RefreshSkillsEquipments()
        {
            // Skills go first because SetupSkills replaces skillsData with a new list, which
            // SetupEquipments then appends to. In the reverse order the equipment skills would be
            // lost.
            SetupSkills();
            SetupEquipments();
        }

        protected virtual void Setup(EntityControllableDataBase baseData)
        {
            // Attributes are set before skills are set up, so the modifiers SetupSkills adds are
            // kept.
            SetDefaultAttributes();
            SetupSkills();
            SetupEquipments();
        }

        protected virtual void SetupSkills()
        {
            skillsData = new List<ISkill>();
            foreach (var skil in baseData.GetRefSkills())
            {
                // Own skills are initialized with no equipment source, unlike the equipment skills
                // added later.
                var si = new SkillInstance(skil);
                ((ISkill)si).Initialize(null, this);
                // Only skills that carry this behaviour change the owner's attributes, and each
                // adds all of its modifiers to the container.
                var attrb = skil.Get<SkillBehaviourOwnerAttributeModifier>();
                if (attrb != null)
                {
                    attributes.AddModifiers(attrb.GetAttributes().GetAll());
                }

                skillsData.Add(si);
            }
        }

        protected virtual void SetupEquipments()
        {
            equipmentsData = new List<IEquipment>();
            foreach (Equipment s in baseData.GetRefEquipments())
            {
                // Each referenced equipment gets its own EquipmentInstance, initialized with this
                // entity as owner.
                IEquipment equipment = new EquipmentInstance(s);
                equipment.Initialize(this);
                equipmentsData.Add(equipment);

                foreach (var skill in equipment.GetAdditionalSkills())
                {
                    // Initialized with the granting equipment as its source before it joins the
                    // shared skill list.
                    skill.Initialize(equipment, this);
                    skillsData.Add(skill);
                }
            }
        }

        protected virtual void SetDefaultAttributes()
        {
            // Replaces the container, which discards earlier base values and modifiers.
            attributes = new AttributeModifierContainer();
            // Health and both armor maxima come from the raw maxima of baseData.life, one per life
            // type.
            attributes.Add(new AttributeHPMax(baseData.life.GetRawMax(EntityLife.TYPE.HEALTH)));
            attributes.Add(new AttributeArmorEnergeticMax(baseData.life.GetRawMax(EntityLife.TYPE.ARMOR_ENERGETIC)));
            attributes.Add(new AttributeArmorPhysicalMax(baseData.life.GetRawMax(EntityLife.TYPE.ARMOR_PHYSICAL)));
            attributes.Add(new AttributeDamage(baseData.damage));
            attributes.Add(new AttributeCritical(baseData.criticalRate));
            attributes.Add(new AttributePiercing(baseData.piercing));
            attributes.Add(new AttributeInitiative(baseData.initiative));
            attributes.Add(new AttributeDodge(baseData.dodgeRate));
            attributes.Add(new AttributeMovementRangeMax(baseData.movementRangeMax));
            attributes.Add(new AttributeMovementSpeed(baseData.movementSpeed));
            attributes.Add(new AttributeCognitionPointCollect(baseData.cognitionPointCollect));
            attributes.Add(new AttributeNoosphereRadius(baseData.noosphereRadius));
        }

        public static EntityData Create(EntityControllableDataBase baseData)
        {
            EntityData entityData = null;
            // Each listed entity type maps to its own subclass; the new object then receives its
            // guid, its baseData and its setup.
            switch (baseData.GetEntityType())
            {
                case EntityDataBase.TYPE.TECHPRIEST:
                    entityData = new TechpriestData();
                    break;
                case EntityDataBase.TYPE.SERVITOR:
                    entityData = new ServitorData();
                    break;
                case EntityDataBase.TYPE.SKITARII_RANGER:
                    entityData = new SkitariiRangerData();
                    break;
                case EntityDataBase.TYPE.SKITARII_RANGER_MELEE:
                    entityData = new SkitariiRangerMeleeData();
                    break;
                case EntityDataBase.TYPE.SKITARII_VANGUARD:
                    entityData = new SkitariiVanguardData();
                    break;
                case EntityDataBase.TYPE.SKITARII_VANGUARD_MELEE:
                    entityData = new SkitariiVanguardMeleeData();
                    break;
                case EntityDataBase.TYPE.KASTELAN_ROBOT:
                    entityData = new KastelanRobotData();
                    break;
                case EntityDataBase.TYPE.KATAPHRON:
                    entityData = new KataphronData();
                    break;
            }

            // A new guid on every call, so two entities built from the same asset can still be
            // told apart.
            entityData.SetGuid(Guid.NewGuid());
            entityData.baseData = baseData;
            // An initial container, which SetDefaultAttributes replaces before SetupSkills adds
            // modifiers.
            entityData.attributes = new AttributeModifierContainer();
            entityData.Setup(baseData);
            return entityData;
        }

        public static EntityData CreateDefault(EntityDataBase.TYPE entity)
        {
            // Looks up the default base asset for the type in the MechanicusLibrary and builds the
            // entity from it through Create.
            var baseData = AssetLibrary.Get<MechanicusLibrary>().GetDefaultDataBase(entity);
            return Create(baseData);
        }

        public AttributeModifierContainer GetAttributes()
        {
            return attributes;
        }

        SkillContainer ISkillable.GetSkills()
        {
            // Builds a new SkillContainer from the current skill list on each call.
            var go = new SkillContainer();
            go.Add(skillsData);
            return go;
        }

        IEnumerable<IEquipment> IEquipable.GetEquipedEquipments()
        {
            // Returns the current list object. A later rebuild assigns a new list, so a reference
            // taken earlier keeps the old instances.
            return equipmentsData;
        }

        IEnumerable<ISkill> IEquipable.GetEquipedSkills()
        {
            return skillsData;
        }
    }
}

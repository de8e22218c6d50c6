/*
 * Holds the persistent state of one techpriest: name, level, xp, augment capacity, skill tree
 * progress and the equipment in each slot. That state is built from a TechpriestDataBase in Setup
 * or restored after loading. AddCustomization and RemoveCustomization keep three collections in
 * step: the slot-to-asset dictionary, the equipment instances in equipmentsData and the skill
 * instances in skillsData. While doing so they apply or strip each item's attribute modifiers and
 * refresh the spawned model. GenerateTechpriest turns current attribute values and gear into a
 * runtime Techpriest, and the energy methods weigh augment capacity against the plug costs of
 * fitted gear.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using ZenveVik.Log;
using JetBrains.Annotations;
using Mechanicus.Data.Customizations;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using UnityEngine;

namespace Mechanicus.ArkMechanicus.Entities
{
    [Serializable]
    public class TechpriestData : EntityData
    {
        /// <summary>
        /// Created lazily by SpawnModel and then reused; model updates are skipped while it is
        /// null.
        /// </summary>
        private CustomizationTechpriestModel model;

        public string firstname;
        public string lastname;
        public int level;
        public int xp;
        public int augmentCapacity;
        public TechpriestStatsContainer statistics;
        /// <summary>
        /// Maps each slot to its equipment asset; equipmentsData holds the matching live instances,
        /// which GetEquipment finds by slot and asset.
        /// </summary>
        [SerializeField] private Dictionary<SLOT, Mechanicus.Dungeon.Data.Equipments.Equipment> equipments;

        private Techpriest techpriest;

        public TechpriestInfo info;

        [SerializeField] private SkillTreeData skillTreeData;

        public int skillTreePoints = 1;

        /// <summary>
        /// A per-techpriest clone of the library's skill tree config, initialised from
        /// skillTreeData.
        /// </summary>
        private SkillTree skillTree;
        
        public event Action OnSkillTreeDataChanged;

        public SkillTreeData SkillTreeData
        {
            get => skillTreeData;
            // Only assignments through this property raise OnSkillTreeDataChanged; direct field
            // writes, as in Setup, do not.
            set
            {
                skillTreeData = value;
                OnSkillTreeDataChanged?.Invoke();
            }
        }

        protected override void OnSerializing()
        {
        }

        protected override void OnDeserialized()
        {
            // Strips every attribute modifier after loading, then the skill tree is rebuilt from
            // the saved data.
            if (attributes != null) attributes.RemoveModifiers(attributes.GetAllModifiers());
            
            // Instantiate clones the config, so skill unlocks are applied to this copy rather than
            // the shared asset.
            skillTree = UnityEngine.Object.Instantiate(AssetLibrary.Get<MechanicusLibrary>().skillTreeConfig);
            skillTree.Initialize(skillTreeData);
        }

        public override int GetDeploymentCognitionCost()
        {
            return 0;
        }
        
        protected override void Setup(EntityControllableDataBase baseData)
        {
            base.Setup(baseData);

            // baseData must be a TechpriestDataBase; otherwise b is null and the reads below
            // throw.
            var b = baseData as TechpriestDataBase;
            // Created before the equipment loop because AddCustomization writes into it.
            equipments = new Dictionary<SLOT, Mechanicus.Dungeon.Data.Equipments.Equipment>();
            level = b.level;
            xp = b.xp;
            augmentCapacity = b.augmentCapacity;
            skillTreePoints = b.skillTreePoints;
            statistics = new TechpriestStatsContainer();
            skillTreeData = new SkillTreeData();
            skillTree = UnityEngine.Object.Instantiate(AssetLibrary.Get<MechanicusLibrary>().skillTreeConfig);
            skillTree.Initialize(skillTreeData);

            if (b.GetSlotEquipments() != null)
                foreach (var slotEquipment in b.GetSlotEquipments())
                    AddCustomization(slotEquipment.Key, slotEquipment.Value);

            firstname = b.firstname;
            lastname = b.lastname;

            // Each new techpriest takes the library's next info entry.
            info = AssetLibrary.Get<MechanicusLibrary>().GetNextTechpriestInfo();
        }

        private Techpriest GenerateTechpriest()
        {
            techpriest = new Techpriest
            {
                data = this
            };
            ((IEntity) techpriest).RefData = AssetLibrary.Get<MechanicusLibrary>().GetDefaultDataBase(EntityDataBase.TYPE.TECHPRIEST);
            // Cloned, so the fields written below change this techpriest's copy rather than the
            // library's default asset.
            techpriest.baseData = UnityEngine.Object.Instantiate(AssetLibrary.Get<MechanicusLibrary>()
                    .GetDefaultDataBase(EntityDataBase.TYPE.TECHPRIEST) as
                TechpriestDataBase);

            // The casts truncate raw attribute values to int; noosphereRadius alone is assigned
            // without a cast.
            techpriest.baseData.life = new EntityLife((int) attributes.GetRawValue<AttributeHPMax>(),
                (int) attributes.GetRawValue<AttributeArmorEnergeticMax>(),
                (int) attributes.GetRawValue<AttributeArmorPhysicalMax>());
            techpriest.baseData.damage = (int) attributes.GetRawValue<AttributeDamage>();
            techpriest.baseData.dodgeRate = (int) attributes.GetRawValue<AttributeDodge>();
            techpriest.baseData.criticalRate = (int) attributes.GetRawValue<AttributeCritical>();
            techpriest.baseData.piercing = (int) attributes.GetRawValue<AttributePiercing>();
            techpriest.baseData.initiative = (int) attributes.GetRawValue<AttributeInitiative>();
            techpriest.baseData.movementRangeMax = (int) attributes.GetRawValue<AttributeMovementRangeMax>();
            techpriest.baseData.cognitionPointCollect = (int) attributes.GetRawValue<AttributeCognitionPointCollect>();
            techpriest.baseData.noosphereRadius = attributes.GetRawValue<AttributeNoosphereRadius>();
            techpriest.baseData.firstname = firstname;
            techpriest.baseData.lastname = lastname;
            techpriest.baseData.level = level;
            techpriest.baseData.xp = xp;
            techpriest.baseData.augmentCapacity = augmentCapacity;
            techpriest.baseData.skillTreePoints = skillTreePoints;

            techpriest.baseData.sprAvatar = info.avatarEnabled;
            techpriest.baseData.sprAvatarDisabled = info.avatarDisabled;
            techpriest.baseData.matAvatar = info.matAvatar;

            Debug.Log("GenerateTechpriest " + techpriest.baseData.firstname + " " + techpriest.baseData.lastname);

            // Slots holding null are skipped.
            foreach (var s in equipments) {
                if (s.Value != null)
                    techpriest.baseData.AddEquipment(s.Key, s.Value);
            }

            techpriest.baseData.AddSkills(baseData.GetRefSkills());

            // Skill tree skills are added only when skill tree data exists.
            if (skillTreeData != null) techpriest.baseData.AddSkills(skillTree.GetUnlockedSkills());
            
            return techpriest;
        }
        
        protected override void SetupEquipments()
        {
            base.SetupEquipments();  
            
            if (equipments != null)
            {
                // AddCustomization removes and re-adds the slot in equipments, so iterating a copy
                // avoids changing the dictionary while enumerating it.
                var copy = new Dictionary<SLOT, Mechanicus.Dungeon.Data.Equipments.Equipment>();
                foreach (var s in equipments) {
                    copy.Add(s.Key, s.Value);
                }
                foreach (var s in copy) {
                    AddCustomization(s.Key, s.Value);
                }
            }
        }

        protected override void SetupSkills()
        {
            base.SetupSkills();

            if (skillTreeData != null)
            {
                foreach (var s in skillTree.GetUnlockedSkills()) {
                    AddSkill(s);
                }
            }
        }

        public void AddSkill(Skill skill)
        {
            ISkill unlockedSkill = new SkillInstance(skill);
            
            // No owning equipment is passed, so RemoveCustomization never removes skills added
            // here.
            unlockedSkill.Initialize(null, this);
            
            // A skill with an owner attribute modifier applies its attributes to this techpriest.
            var slot = skill.Get<SkillBehaviourOwnerAttributeModifier>();
            if (slot != null) 
                attributes.AddModifiers(slot.GetAttributes().GetAll());
            
            skillsData.Add(unlockedSkill);
        }

        public void AddCustomization(SLOT slot, [NotNull] Mechanicus.Dungeon.Data.Equipments.Equipment customization)
        {
            // Clearing the slot first takes off the old item's modifiers and skills and keeps
            // Dictionary.Add below from meeting a duplicate key.
            RemoveCustomization(slot);
            
            IEquipment eq = new EquipmentInstance(customization);
            eq.Initialize(this);

            eq.GetInfo().Slot = slot;
            
            equipmentsData.Add(eq);

            var slotEquipment = eq.Get<EquipmentBehaviourOwnerAttributeModifier>();
            if (slotEquipment != null) 
                attributes.AddModifiers(slotEquipment.GetAttributes().GetAll());

            var skills = eq.GetAdditionalSkills();
            foreach (var d in skills) {
                
                // Binding each extra skill to eq is how RemoveCustomization later finds and
                // removes it.
                d.Initialize(eq, this);
                var cSkill = d.Get<SkillBehaviourOwnerAttributeModifier>();
                if (cSkill != null) 
                    attributes.AddModifiers(cSkill.GetAttributes().GetAll());
                
                skillsData.Add(d);
            }

            equipments.Add(slot, customization);
            
            RefreshModels();
        }

        public void RemoveCustomization(SLOT slot)
        {
            var equipment = GetCustomization(slot);
            if (equipment == null) return;

            // The instance must match both slot and asset; if none matches, modifiers and skills
            // stay as they are, but the dictionary entry is still removed below.
            var customizationInfo = GetEquipment(slot, equipment);
            if (customizationInfo != null)
            {
                equipmentsData.Remove(customizationInfo);

                var modifier = customizationInfo.Get<EquipmentBehaviourOwnerAttributeModifier>();
                if (modifier != null) attributes.RemoveModifiers(modifier.GetAttributes().GetAll());

                // Walks backwards so RemoveAt does not shift the next unvisited entry.
                for (var i = skillsData.Count - 1; i >= 0; i--)
                {
                    if (skillsData[i].GetEquipment() == customizationInfo)
                    {
                        var m = skillsData[i].Get<SkillBehaviourOwnerAttributeModifier>();
                        if (m != null) attributes.RemoveModifiers(m.GetAttributes().GetAll());
                        
                        skillsData.RemoveAt(i);
                    }
                }
            }

            if (model != null)
            {
                // Resets the emptied slot and all three backpack slots on the model to their
                // default look.
                model.Show(slot, SLOT_ITEM.DEFAULT, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
                model.Show(SLOT.BACKPACK_1, SLOT_ITEM.DEFAULT, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
                model.Show(SLOT.BACKPACK_2, SLOT_ITEM.DEFAULT, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
                model.Show(SLOT.BACKPACK_3, SLOT_ITEM.DEFAULT, EQUIPMENT.NONE, EQUIPMENT_LEVEL.LVL_1);
            }

            equipments.Remove(slot);
            
            RefreshModels();
        }

        public List<IEquipment> GetEquipments()
        {
            // Returns the live list, not a copy.
            return equipmentsData;
        }

        [CanBeNull]
        public IEquipment GetEquipment(SLOT slot)
        {
            var eq = GetCustomization(slot);
            if (eq == null) return null;
            return GetEquipment(slot, eq);
        }
        
        [CanBeNull]
        private IEquipment GetEquipment(SLOT slot, Mechanicus.Dungeon.Data.Equipments.Equipment customization)
        {
            foreach (var customizationInfo in equipmentsData)
                if (customizationInfo.GetInfo().Slot == slot && customizationInfo.GetRefEquipment() == customization)
                    return customizationInfo;
            return null;
        }

        [CanBeNull]
        public Mechanicus.Dungeon.Data.Equipments.Equipment GetCustomization(SLOT slot)
        {
            // A slot with no entry gives null.
            equipments.TryGetValue(slot, out var value);
            return value;
        }
        
        public IEnumerator SpawnTechpriest(Transform parent)
        {
            var ctm = SpawnModel();
            ctm.gameObject.SetActive(true);
            ctm.transform.SetParent(parent);
            ctm.transform.localPosition = Vector3.zero;
            // The refresh runs two frames after the model is placed under parent.
            yield return 0;
            yield return 0;

            RefreshModels();
        }

        private CustomizationTechpriestModel SpawnModel()
        {
            if (model == null)
            {
                var spawned = AssetLibrary.Get<MechanicusLibrary>().customizationTechpriest.InstanciateModel(info,
                    equipmentsData, skillsData);
                model = spawned;
            }

            return model;
        }

        private void RefreshModels()
        {
            if (model == null) return;
            model.Refresh(info, equipmentsData, skillsData);
        }

        public CustomizationTechpriestModel GetModel()
        {
            return model;
        }
        
        public int GetLife()
        {
            var life = (int) attributes.GetValue<AttributeHPMax>();
            // With a lower bound of 1, the result is HPMax when that is at least 1 and otherwise
            // 1; for example, HPMax 0 gives 1.
            life = Mathf.Clamp(life, 1, (int) attributes.GetValue<AttributeHPMax>());

            return life;
        }

        public int GetMaxLife()
        {
            return (int) attributes.GetValue<AttributeHPMax>();
        }

        public TechpriestInfo GetInfo()
        {
            if (info == null) info = AssetLibrary.Get<MechanicusLibrary>().GetNextTechpriestInfo();
            return info;
        }

        public override GameObject SpawnGameObject()
        {
            return SpawnModel().gameObject;
        }

        public override string GetName()
        {
            return firstname + " " + lastname;
        }

        public override IEntityMechanicus CreateEntity()
        {
            return GenerateTechpriest();
        }

        public int GetUsedEnergy()
        {
            // Adds the plug costs of fitted items that carry the techpriest customisation
            // behaviour; items lacking a live instance or that behaviour add nothing.
            var i = 0;

            foreach (var e in equipments)
            {
                var eq = GetEquipment(e.Key, e.Value);
                if(eq == null) continue;
                
                var m = eq.Get<EquipmentBehaviourModelCustomizeTechpriest>();
                if(m == null) continue;
                
                i += m.GetPlugCost();
            }

            return i;
        }

        public int GetTotalEnergy()
        {
            // Capacity plus 5 for each skill tagged CARRY_STUFF; capacity 10 with two such skills
            // gives 20.
            var i = augmentCapacity;

            foreach (var skill in skillsData)
            {
                if (skill.GetBehaviourTag().Has(SkillBehaviourTag.TAG.CARRY_STUFF))
                    i += 5;
            }

            return i;
        }

        public int GetRemainingEnergy()
        {
            // Total energy minus the same plug costs that GetUsedEnergy adds up.
            var i = GetTotalEnergy();

            foreach (var e in equipments)
            {
                var eq = GetEquipment(e.Key, e.Value);
                if(eq == null) continue;
                
                var m = eq.Get<EquipmentBehaviourModelCustomizeTechpriest>();
                if(m == null) continue;
                
                i -= m.GetPlugCost();
            }

            return i;
        }

        public int GetRemainingEnergyForSlot(SLOT slot)
        {
            // Ignores whatever sits in slot, giving the budget for replacing it: total 20, head
            // costing 6 and arm 4, the head slot gives 16.
            var i = GetTotalEnergy();

            foreach (var e in equipments)
            {
                var eq = GetEquipment(e.Key, e.Value);
                if(eq == null) continue;
                
                if(eq.GetInfo().Slot == slot) continue;

                var m = eq.Get<EquipmentBehaviourModelCustomizeTechpriest>();
                if(m == null) continue;
                
                i -= m.GetPlugCost();
            }

            return i;
        }

        public void AddLevel()
        {
            // Each level grants one skill tree point, and xp restarts at 0, dropping any surplus.
            level++;
            skillTreePoints++;
            xp = 0;
        }

        public void UnlistenSkillTree()
        {
            // Drops every subscriber at once, not only the caller's handler.
            OnSkillTreeDataChanged = null;
        }

        public int GetDeploymentCost()
        {
            return baseData.deploymentCost;
        }

        public SkillTree GetSkillTree()
        {
            return skillTree;
        }

        public bool IsNaked()
        {
            // True when the techpriest has at most one skill instance.
            return skillsData.Count <= 1;
        }
    }
}

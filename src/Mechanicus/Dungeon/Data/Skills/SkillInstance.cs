/*
 * Runtime instance of a skill asset. It copies the asset's behaviours and info so each instance
 * can hold its own state, binds them to an owner and optional equipment, and exposes them through
 * the ISkill interface. A new instance runs Initialize, a deserialized one runs Load then DidLoad,
 * and UpdateSkill swaps the asset in place. Per-instance counters live in data, while constraints
 * and attributes are read straight from the asset.
 */
using JetBrains.Annotations;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using System;
using System.Collections.Generic;
using UnityEngine;
using static Mechanicus.Data.Constants.DamageConstant;
using static Mechanicus.Dungeon.Config.ActionErrorConfig;

namespace Mechanicus.Dungeon.Data.Skills
{
    [Serializable]
    public class SkillInstance : ISkill, IAttributable
    {
        //data skill
        [SerializeField]
        [ShowInInspector]
        [AssetsOnly]
        private Skill refSkill;
        /// <summary>
        /// Holds the deep copies made by SetupBehaviours. With no SerializeField, it is rebuilt on
        /// Load instead of restored.
        /// </summary>
        private SkillBehaviourContainer behaviours;

        [ShowInInspector]
        [HideInEditorMode]
        private ISkillable skillable;

        [ShowInInspector]
        [HideInEditorMode]
        private INodeSkillable nodeSkillable;

        //data custom skill
        [CanBeNull]
        [ShowInInspector]
        [HideInEditorMode]
        [SerializeField]
        private IEquipment equipment;

        /// <summary>
        /// Copy of the info held by the SkillBehaviourInfo behaviour, bound to this instance and
        /// rebuilt together with behaviours.
        /// </summary>
        private ISkillInfo info;

        [SerializeField]
        [ShowInInspector]
        [HideInEditorMode]
        private SkillData data;

        public SkillInstance(Skill skill)
        {
            refSkill = skill;
            // Fresh per-instance counters. Load keeps the deserialized data and only calls
            // data.Load on it.
            data = new SkillData();
            SetupBehaviours();
        }

        [ShowInInspector]
        public string ShowHashCode => GetHashCode().ToString();


        private void SetupBehaviours()
        {
            behaviours = new SkillBehaviourContainer();
            // Each behaviour is deep-copied through Odin's serializer, so state changed by this
            // instance stays off the shared asset.
            foreach (ISkillBehaviour skillBehaviour in refSkill.GetBehaviours())
            {
                AddBehaviour(skillBehaviour);
            }

            refSkill.GetAttributes().CacheData();

            // The asset must include a SkillBehaviourInfo behaviour whose info is an ISkillInfo,
            // or the next line fails on null.
            info = SerializationUtility.CreateCopy(behaviours.Get<SkillBehaviourInfo>().info) as ISkillInfo;
            info.SetSkill(this);
        }

        private void AddBehaviour(ISkillBehaviour skillBehaviour)
        {
            if (skillBehaviour == null) return;
            behaviours.Add(SerializationUtility.CreateCopy(skillBehaviour) as ISkillBehaviour);
        }

        private void Initialize([CanBeNull] IEquipment equipment, [NotNull] ISkillable skillable)
        {
            // Owner and equipment are set before the behaviours initialize, so they can read them
            // through this instance; data initializes last.
            this.skillable = skillable;
            nodeSkillable = skillable as INodeSkillable;
            this.equipment = equipment;

            foreach (ISkillBehaviour skillBehaviour in behaviours.Gets())
            {
                skillBehaviour.Initialize(this);
            }

            data.Initialize(this);
        }

        private void Load([CanBeNull] IEquipment equipment, [NotNull] ISkillable skillable)
        {
            // Behaviours and info are recreated first because they are not restored from
            // serialization. The owner is then rebound and each behaviour loads.
            SetupBehaviours();
            this.skillable = skillable;
            nodeSkillable = skillable as INodeSkillable;
            this.equipment = equipment;

            foreach (ISkillBehaviour skillBehaviour in behaviours.Gets())
            {
                skillBehaviour.Load(this);
            }

            data.Load(this);
        }

        Skill ISkill.GetRefSkill()
        {
            return refSkill;
        }

        void ISkill.Load(IEquipment equipment, ISkillable skillable)
        {
            Load(equipment, skillable);
        }

        /// <summary>
        /// Runs each behaviour's DidLoad. Unlike Load, it rebuilds nothing and rebinds no owner.
        /// </summary>
        void ISkill.DidLoad()
        {
            foreach (ISkillBehaviour skillBehaviour in behaviours.Gets())
            {
                skillBehaviour.DidLoad();
            }
        }

        void ISkill.Initialize(IEquipment equipment, ISkillable skillable)
        {
            Initialize(equipment, skillable);
        }

        void ISkill.UpdateSkillable(ISkillable skillable)
        {
            this.skillable = skillable;
            nodeSkillable = this.skillable as INodeSkillable;
        }

        /// <summary>
        /// Swaps the asset and initializes fresh behaviour copies against the current owner. Data
        /// is left untouched, so its counters carry over.
        /// </summary>
        void ISkill.UpdateSkill(Skill skill)
        {
            refSkill = skill;
            SetupBehaviours();

            foreach (ISkillBehaviour skillBehaviour in behaviours.Gets())
            {
                skillBehaviour.Initialize(this);
            }
        }

        SkillBehaviourContainer ISkill.GetBehaviours()
        {
            return behaviours;
        }

        List<IAttributeConstraint> ISkill.GetConstraints()
        {
            return refSkill.GetConstraints();
        }

        T ISkill.Get<T>()
        {
            return behaviours.Get<T>();
        }

        SkillBehaviourTag ISkill.GetBehaviourTag()
        {
            return behaviours.Get<SkillBehaviourTag>();
        }

        SkillBehaviourType ISkill.GetBehaviourType()
        {
            return behaviours.Get<SkillBehaviourType>();
        }

        SkillBehaviourTask ISkill.GetBehaviourTask()
        {
            return behaviours.Get<SkillBehaviourTask>();
        }

        IEquipment ISkill.GetEquipment()
        {
            return equipment;
        }

        ISkillable ISkill.GetSkillable()
        {
            return skillable;
        }

        INodeSkillable ISkill.GetNodeSkillable()
        {
            return nodeSkillable;
        }

        ISkillInfo ISkill.GetInfo()
        {
            return info;
        }

        SkillData ISkill.GetData()
        {
            return data;
        }

        int ISkill.GetRemainingUseInTurn()
        {
            // A limit of 3 with one use gives 2. An unlimited skill returns int.MaxValue minus the
            // uses.
            return ((ISkill)this).GetLimitUseInTurn() - data.nbUseInTurn;
        }

        int ISkill.GetLimitUseInTurn()
        {
            AttributeSkillLimitUseInTurn attribute = refSkill.GetAttributes().Get<AttributeSkillLimitUseInTurn>();
            // A missing attribute or a value of 0 means no limit.
            if ((attribute == null) || (int)attribute.GetValue() == 0)
            {
                return int.MaxValue;
            }

            int limitUseInTurn = (int)attribute.GetValue();

            INodeBuffable nodeBuffable = nodeSkillable as INodeBuffable;
            // Buff bonuses apply only when the owner node is buffable and the skill comes from
            // equipment. A base of 2 plus one buff with toAdd 1 gives 3.
            if (nodeBuffable != null && equipment != null)
            {
                foreach (var buffEquipmentLimitUsePerTurn in nodeBuffable.GetBuffs().Gets<BuffEquipmentLimitUsePerTurn>())
                {
                    limitUseInTurn += buffEquipmentLimitUsePerTurn.toAdd;
                }
            }

            return limitUseInTurn;
        }

        int ISkill.GetCooldown()
        {
            // Returns the counter kept in data, not the value computed by a cooldown behaviour.
            return data.cooldown;
        }

        AttributeModifierContainer IAttributable.GetAttributes()
        {
            return refSkill.GetAttributes();
        }
    }
}

/*
 * Runtime copy of an Equipment asset. The constructor copies each non-null behaviour of the asset
 * into its own container and creates one data object per behaviour. Initialize or Load later binds
 * everything to the skillable owner, behaviours before data, so data hooks that call GetBehaviour
 * reach the bound copies. The instance is also an attributable target with its own modifier
 * container, and it works out its remaining uses this turn from an attribute limit plus owner
 * buffs.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Data.Buffs;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentInstance : IEquipment
    {
        [ShowInInspector, SerializeField]
        private Equipment refEquipment;

        /// <summary>
        /// This field is not marked for serialization, so Load rebuilds it from refEquipment before
        /// using it.
        /// </summary>
        private EquipmentBehaviourContainer behaviours;
        private ISkillable skillable;
        private INodeSkillable nodeSkillable; 

        [SerializeField]
        private AttributeModifierContainer skillsAttributeModifierContainer;

        [HideInEditorMode, ShowInInspector, SerializeField]
        private EquipmentData data;

        [ShowInInspector, SerializeField]
        private IEquipmentInfo info;

        public EquipmentInstance(Equipment equipment)
        {
            refEquipment = equipment;
            skillsAttributeModifierContainer = new AttributeModifierContainer();
            data = new EquipmentData();
            info = new EquipmentInfoDefault();

            SetupBehaviours(loading: false);
        }

        [ShowInInspector]
        public string ShowHashCode
        {
            get
            {
                return GetHashCode().ToString();
            }
        }

        /// <summary>
        /// Every call builds a fresh container. When loading, the existing data list is kept as it
        /// is, because adding data again would put a second object per behaviour beside the ones
        /// already held.
        /// </summary>
        private void SetupBehaviours(bool loading)
        {
            behaviours = new EquipmentBehaviourContainer();

            foreach (var behaviour in refEquipment.GetBehaviours())
            {
                AddBehaviour(behaviour, isLoading: loading);
            }

            info.SetEquipment(this);
        }

        private void AddBehaviour(IEquipmentBehaviour equipmentBehaviour, bool isLoading)
        {
            if (equipmentBehaviour == null) return;
            // Each behaviour is a serialized copy of the asset's, so state changed on this
            // instance stays off the shared asset.
            behaviours.Add(SerializationUtility.CreateCopy(equipmentBehaviour) as IEquipmentBehaviour);
            if (isLoading) return;
            // The data type comes from the asset's behaviour; for EquipmentBehaviour<T> it is T.
            data.AddData(equipmentBehaviour.GetDataType());
        }

        /// <summary>
        /// Behaviours are initialized before data, so data Initialize hooks that call GetBehaviour
        /// see behaviours already bound to this instance.
        /// </summary>
        private void Initialize([NotNull] ISkillable skillable)
        {
            this.skillable = skillable;
            nodeSkillable = skillable as INodeSkillable;

            foreach (var equipmentBehaviour in behaviours.Gets())
            {
                equipmentBehaviour.Initialize(this);
            }

            data.Initialize(this);
        }

        private void Load([NotNull] ISkillable skillable)
        {
            // Behaviours are rebuilt first. The owner is stored before each behaviour's Load, so a
            // Load that reads GetSkillable already sees it.
            SetupBehaviours(true);
            this.skillable = skillable;
            nodeSkillable = skillable as INodeSkillable;

            foreach (var equipmentBehaviour in behaviours.Gets())
            {
                equipmentBehaviour.Load(this);
            }
            data.Load(this);
        }

        AttributeModifierContainer IAttributable.GetAttributes()
        {
            return skillsAttributeModifierContainer;
        }


        #region IEquipment
        Equipment IEquipment.GetRefEquipment()
        {
            return refEquipment;
        }

        void IEquipment.Load(ISkillable skillable)
        {
            Load(skillable);
        }

        void IEquipment.Initialize(ISkillable skillable)
        {
            Initialize(skillable);
        }

        ISkillable IEquipment.GetSkillable()
        {
            return skillable;
        }

        INodeSkillable IEquipment.GetNodeSkillable()
        {
            return nodeSkillable;
        }

        int IEquipment.GetRemainingUseInTurn()
        {
            return ((IEquipment)this).GetLimitUseInTurn() - data.nbUseInTurn;
        }
        /// <summary>
        /// A missing attribute or a value of 0 means no limit and gives int.MaxValue. Otherwise,
        /// when the owner is an INodeBuffable, each BuffEquipmentLimitUsePerTurn adds its toAdd.
        /// For example, a limit of 2 with one +1 buff gives 3, and with nbUseInTurn at 1,
        /// GetRemainingUseInTurn returns 2.
        /// </summary>
        int IEquipment.GetLimitUseInTurn()
        {
            var limitUse = behaviours.Get<EquipmentBehaviourAttributable>().GetAttributes().Get<AttributeSkillLimitUseInTurn>();

            if (limitUse == null || (int)limitUse.GetValue(null) == 0)
                return int.MaxValue;
          
            var limitTotal = (int)limitUse.GetValue(null);

            var nodeBuffable = nodeSkillable as INodeBuffable;
            if (nodeBuffable != null)
            {
                var buffs = nodeBuffable.GetBuffs().Gets<BuffEquipmentLimitUsePerTurn>();
                foreach (var buff in buffs)
                {
                    limitTotal += buff.toAdd;
                }
            }

            return limitTotal;
        }

        T IEquipment.Get<T>()
        {
            return behaviours.Get<T>();
        }

        EquipmentBehaviourContainer IEquipment.GetBehaviours()
        {
            return behaviours;
        }

        [NotNull]
        EquipmentBehaviourTag IEquipment.GetBehaviourTag()
        {
            var tag = behaviours.Get<EquipmentBehaviourTag>();
            if (tag == null)
                tag = new EquipmentBehaviourTag();

            return tag;
        }

        IEquipmentInfo IEquipment.GetInfo()
        {
            return info;
        }   

        EquipmentData IEquipment.GetDefaultData()
        {
            return data;
        }

        T IEquipment.GetData<T>()
        {
            return data.GetData<T>();           
        }

        IEnumerable<ISkill> IEquipment.GetAdditionalSkills()
        {
            foreach (var behaviour in behaviours.Gets())
            {
                foreach (var skill in behaviour.GetAdditionalSkills())
                {
                    yield return skill;
                }
            }
        }

        void IEquipment.RemoveBehaviour<T>()
        {
            behaviours.Remove<T>();
        }

        void IEquipment.RemoveBehaviourData<T>()
        {
            data.RemoveData<T>();
        }
       
        #endregion
    }

}

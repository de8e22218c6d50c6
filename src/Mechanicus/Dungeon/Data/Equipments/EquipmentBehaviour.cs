/*
 * Generic base for equipment behaviours tied to a data type T, which holds the owning equipment
 * and a list of extra skills exposed through IEquipmentBehaviour. Initialize and Load both store
 * the equipment and then run the overridable Initialize, which by default empties that list.
 */
using System;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Skills;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public abstract class EquipmentBehaviour<T> : IEquipmentBehaviour where T : EquipmentBehaviourData
    {
        protected IEquipment equipment;

        private List<ISkill> additionalsSkills = new List<ISkill>();
        /// <summary>
        /// The getter swaps a null list for a new empty one, so readers never get null, even after
        /// the setter is given null.
        /// </summary>
        protected List<ISkill> AdditionalsSkills
        {
            get
            {
                if (additionalsSkills == null)
                    additionalsSkills = new List<ISkill>();

                return additionalsSkills;
            }
            set
            {
                additionalsSkills = value;
            }
        }

        protected virtual void Initialize()
        {
            AdditionalsSkills.Clear();
        }

        void IEquipmentBehaviour.Initialize(IEquipment equipment)
        {
            this.equipment = equipment;
            Initialize();
        }

        void IEquipmentBehaviour.Load(IEquipment equipment)
        {
            this.equipment = equipment;
            Initialize();
        }

        IEnumerable<ISkill> IEquipmentBehaviour.GetAdditionalSkills()
        {
            if (AdditionalsSkills == null)
                yield break;

            foreach (var skill in AdditionalsSkills)
            {
                yield return skill;
            }
        }

        Type IEquipmentBehaviour.GetDataType()
        {
            return typeof(T);
        }
    }
}

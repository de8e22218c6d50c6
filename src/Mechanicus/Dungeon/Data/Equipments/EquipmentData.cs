/*
 * Holds the per-instance data objects for an equipment's behaviours, with AddData adding one per
 * behaviour data type. Initialize and Load pass the owning equipment on to each data object.
 * GetData and RemoveData find entries by type. EquipmentInstance subtracts nbUseInTurn from its
 * per-turn limit to get the remaining uses.
 */
using System.Collections.Generic;

using System;

namespace Mechanicus.Dungeon.Data.Equipments
{
    public class EquipmentData
    {
        private IEquipment equipment;

        [UnityEngine.SerializeField]
        private List<EquipmentBehaviourData> behavioursData = new List<EquipmentBehaviourData>();

        public int nbUseInTurn;

        public void Initialize(IEquipment equipment)
        {
            this.equipment = equipment;

            foreach (var behaviourData in behavioursData)
            {
                behaviourData.Initialize(equipment);
            }
        }

        public void Load(IEquipment equipment)
        {
            this.equipment = equipment;

            foreach (var behaviourData in behavioursData)
            {
                behaviourData.Load(equipment);
            }
        }

        public void AddData(Type dataType)
        {
            // Activator.CreateInstance needs the type to have a public parameterless constructor.
            // Each call creates a new, empty data object, even when that type is already present.
            var data = Activator.CreateInstance(dataType) as EquipmentBehaviourData;
            behavioursData.Add(data);
        }

        public T GetData<T>() where T : EquipmentBehaviourData
        {
            foreach (var behaviourData in behavioursData)
            {         
                // Same assignability direction as Equipment.Get: the exact stored type or a
                // request for a base type matches, and the first match wins.
                if (typeof(T).IsAssignableFrom(behaviourData.GetType()))
                    return behaviourData as T;
            }
            return null;
        }

        /// <summary>
        /// Removes only the first entry that is a T or derives from T; any later matches stay.
        /// </summary>
        public void RemoveData<T>() where T : EquipmentBehaviourData
        {
            for (int i = 0; i < behavioursData.Count; i++)
            {
                if (behavioursData[i] is T)
                {
                    behavioursData.RemoveAt(i);
                    return;
                }
            }             
        }

        public override string ToString()
        {
            int nbData = 0;
            if (behavioursData != null)
                nbData = behavioursData.Count;

            return base.ToString() + " nbData: " + nbData;
        }
    }
}

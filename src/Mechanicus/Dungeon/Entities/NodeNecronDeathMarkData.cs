/*
 * Holds the serializable state of the death mark entity. Setup takes the unit name from the base
 * data and starts with one tactical point out of one; Initialize gives the node an empty buff
 * container. Inject carries the name into replacement data, and GetName localizes the stored name.
 */
using Mechanicus.Dungeon.Data.Buffs;
using System;
using ZenveVik.PathFinding;
using I2.Loc;
using Mechanicus.Dungeon.Config;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    using Data = Mechanicus.Data.Entities.NecronDeathMark;
    using DataBase = Mechanicus.Data.Entities.NecronDeathMarkDataBase;
    
    [Serializable]
    public class NodeNecronDeathMarkData : NodeControllableData<DataBase, NodeNecronDeathMark, Data, NodeNecronDeathMarkData>
    {
        /// <summary>
        /// Localization key taken from the base data's unitName; GetName translates it.
        /// </summary>
        string                              unitName;
        // --- 
        public int                          tacticalPointMax;
        public int                          tacticalPoint;
        public BuffContainer                buffs = new BuffContainer();
        
        /// <summary>
        /// Read by the shoot trigger as its IsActive state, so the overwatch area only reacts while
        /// this is true.
        /// </summary>
        public bool                         overwatch = false;

        /// <summary>
        /// Offset from the node position used as the look-at point when the overwatch area is
        /// built.
        /// </summary>
        public Vector3                      lookAtDir = Vector3.zero;
        
        #region Injection

        /// <summary>
        /// Only the name is carried from the old data into the new one.
        /// </summary>
        protected override void Inject(NodeNecronDeathMarkData oldData, NodeNecronDeathMarkData newData)
        {
            // Name
            newData.unitName = oldData.unitName;  
        }
        
        #endregion
        
        public override void Setup(Data entity)
        {
            base.Setup(entity);

            unitName = entity.baseData.unitName;
            // ---
            tacticalPoint = 1;
            tacticalPointMax = 1;
        }

        public override void Initialize(NodeNecronDeathMark node)
        {
            base.Initialize(node);
            // Replaces the field-initialized container so initialization always starts with no
            // buffs.
            buffs = new BuffContainer();
        }
        
        public string GetName()
        {
            return LocalizationManager.GetTranslation(unitName);
        }
    }
}

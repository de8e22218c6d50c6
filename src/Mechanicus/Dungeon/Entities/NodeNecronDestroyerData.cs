/*
 * Holds the serializable state of the destroyer entity. Setup copies the unit name and starts with
 * one tactical point out of one, and Initialize gives the node an empty buff container. Inject
 * carries the name into replacement data, and GetName localizes it. isWeaponLoaded starts false
 * and is not changed in this class.
 */
using Mechanicus.Dungeon.Data.Buffs;
using System;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Config;
using I2.Loc;

namespace Mechanicus.Dungeon.Entities
{
    using Data = Mechanicus.Data.Entities.NecronDestroyer;
    using DataBase = Mechanicus.Data.Entities.NecronDestroyerDataBase;

    [Serializable]
    public class NodeNecronDestroyerData : NodeControllableData<DataBase, NodeNecronDestroyer, Data, NodeNecronDestroyerData>
    {
        /// <summary>
        /// Localization key from the base data, translated by GetName.
        /// </summary>
        string                              unitName;
        // --- 
        public int                          tacticalPointMax;
        public int                          tacticalPoint;
        
        public bool                         isWeaponLoaded = false;

        public BuffContainer                buffs = new BuffContainer();
        
        #region Injection

        /// <summary>
        /// Copies only the name from the old data.
        /// </summary>
        protected override void Inject(NodeNecronDestroyerData oldData, NodeNecronDestroyerData newData)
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
        
        public override void Initialize(NodeNecronDestroyer node)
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

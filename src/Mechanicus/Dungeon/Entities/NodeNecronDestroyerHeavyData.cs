/*
 * Per-node state for the heavy destroyer. It holds the localization key of its name, a
 * tactical-point pool and a buff container. Setup fills the name key from the entity's base data
 * and sets the pool to 1 of 1, Initialize gives it fresh buffs, and Inject carries only the name
 * key from old data to new.
 */
using I2.Loc;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Entities;
using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [Serializable]
    public class NodeNecronDestroyerHeavyData : NodeControllableData<NecronDestroyerHeavyDataBase, NodeNecronDestroyerHeavy, NecronDestroyerHeavy, NodeNecronDestroyerHeavyData>
    {
        private string unitName;

        public int tacticalPointMax;
        public int tacticalPoint;

        public bool isWeaponLoaded;

        public BuffContainer buffs = new BuffContainer();

        /// <summary>
        /// Copies only unitName. The tactical points, weapon flag and buffs of the new data are not
        /// taken from the old.
        /// </summary>
        protected override void Inject(NodeNecronDestroyerHeavyData oldData, NodeNecronDestroyerHeavyData newData)
        {
            newData.unitName = oldData.unitName;
        }

        /// <summary>
        /// Every heavy destroyer starts with one tactical point out of a maximum of one.
        /// </summary>
        public override void Setup(NecronDestroyerHeavy entity)
        {
            base.Setup(entity);

            unitName = entity.baseData.unitName;

            tacticalPoint = 1;
            tacticalPointMax = 1;
        }

        /// <summary>
        /// Replaces the container created by the field initializer, so each initialization drops
        /// earlier buffs.
        /// </summary>
        public override void Initialize(NodeNecronDestroyerHeavy node)
        {
            base.Initialize(node);

            buffs = new BuffContainer();
        }

        /// <summary>
        /// unitName is a localization key, so the name is translated each time it is asked for.
        /// </summary>
        public string GetName()
        {
            return LocalizationManager.GetTranslation(unitName);
        }
    }
}

/*
 * Per-node state for a flayed one. It keeps the name's localization key, a tactical-point pool
 * that Setup sets to 1 of 1, and a buff container that Initialize replaces. Inject copies only the
 * name key from old data to new.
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
    public class NodeNecronFlayedOneData : NodeControllableData<NecronFlayedOneDataBase, NodeNecronFlayedOne, NecronFlayedOne, NodeNecronFlayedOneData>
    {
        private string unitName;

        public int tacticalPointMax;
        public int tacticalPoint;

        public BuffContainer buffs = new BuffContainer();

        /// <summary>
        /// Only unitName is carried across. Tactical points and buffs of the new data are not taken
        /// from the old.
        /// </summary>
        protected override void Inject(NodeNecronFlayedOneData oldData, NodeNecronFlayedOneData newData)
        {
            newData.unitName = oldData.unitName;
        }

        public override void Setup(NecronFlayedOne entity)
        {
            base.Setup(entity);

            unitName = entity.baseData.unitName;

            tacticalPoint = 1;
            tacticalPointMax = 1;
        }

        /// <summary>
        /// A new container replaces the one from the field initializer, dropping any earlier buffs.
        /// </summary>
        public override void Initialize(NodeNecronFlayedOne node)
        {
            base.Initialize(node);

            buffs = new BuffContainer();
        }

        /// <summary>
        /// unitName is a localization key, translated on every call.
        /// </summary>
        public string GetName()
        {
            return LocalizationManager.GetTranslation(unitName);
        }
    }
}

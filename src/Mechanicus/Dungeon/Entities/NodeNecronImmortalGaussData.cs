/*
 * Per-node state for a Gauss immortal. Setup stores the name's localization key and sets a 1-of-1
 * tactical-point pool, and Initialize replaces the buff container. Inject copies only the name key
 * from old data to new.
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
    public class NodeNecronImmortalGaussData : NodeControllableData<NecronImmortalGaussDataBase, NodeNecronImmortalGauss, NecronImmortalGauss, NodeNecronImmortalGaussData>
    {
        private string unitName;

        public int tacticalPointMax;
        public int tacticalPoint;

        public BuffContainer buffs = new BuffContainer();

        /// <summary>
        /// Only unitName moves across. Points and buffs of the new data are not taken from the old.
        /// </summary>
        protected override void Inject(NodeNecronImmortalGaussData oldData, NodeNecronImmortalGaussData newData)
        {
            newData.unitName = oldData.unitName;
        }

        public override void Setup(NecronImmortalGauss entity)
        {
            base.Setup(entity);

            unitName = entity.baseData.unitName;

            tacticalPoint = 1;
            tacticalPointMax = 1;
        }

        /// <summary>
        /// Each initialization starts with an empty buff container, replacing the field
        /// initializer's.
        /// </summary>
        public override void Initialize(NodeNecronImmortalGauss node)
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

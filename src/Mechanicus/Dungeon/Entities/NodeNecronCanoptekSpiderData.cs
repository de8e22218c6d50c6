/*
 * Holds the runtime state of one Canoptek Spider node: the localization key of its name and its
 * buff container. Setup reads the name key from the entity's base data, Inject copies it into a
 * replacement data object, and Initialize resets the buffs. No attributes are added here.
 */
using ZenveVik.Utils;
using I2.Loc;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Helpers;
using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [Serializable]
    public class NodeNecronCanoptekSpiderData : NodeControllableData<NecronCanoptekSpiderDataBase, NodeNecronCanoptekSpider, NecronCanoptekSpider, NodeNecronCanoptekSpiderData>
    {
        //Base data
        private string unitName;

        //Data
        public BuffContainer buffs = new BuffContainer();

        protected override void Inject(NodeNecronCanoptekSpiderData oldData, NodeNecronCanoptekSpiderData newData)
        {
            // Only the name key is carried over. The buffs field is not copied.
            newData.unitName = oldData.unitName;
        }

        public override void Setup(NecronCanoptekSpider entity)
        {
            base.Setup(entity);

            //Base data
            unitName = entity.baseData.unitName;
        }

        public override void Initialize(NodeNecronCanoptekSpider node)
        {
            base.Initialize(node);

            // This replaces the field initializer's container, so buffs held before Initialize are
            // dropped.
            buffs = new BuffContainer();
        }

        public string GetName()
        {
            // Looks up the translation for the key set by Setup or copied by Inject.
            return LocalizationManager.GetTranslation(unitName);
        }
    }
}

/*
 * Holds the runtime state of one Canoptek Acanthrite node: the localization key of its name and
 * its buff container. Setup reads the name key from the entity's base data, Inject copies it into
 * a replacement data object, and Initialize resets the buffs. No attributes or researcher are
 * added here.
 */
using ZenveVik.Utils;
using I2.Loc;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [Serializable]
    public class NodeNecronCanoptekAcanthriteData : NodeControllableData<NecronCanoptekAcanthriteDataBase, NodeNecronCanoptekAcanthrite, NecronCanoptekAcanthrite, NodeNecronCanoptekAcanthriteData>
    {
        //Base data
        private string unitName;

        //Data
        public BuffContainer buffs = new BuffContainer();

        protected override void Inject(NodeNecronCanoptekAcanthriteData oldData, NodeNecronCanoptekAcanthriteData newData)
        {
            // Only the name key is carried over. The buffs field is not copied.
            newData.unitName = oldData.unitName;
        }

        public override void Setup(NecronCanoptekAcanthrite entity)
        {
            base.Setup(entity);

            //Base data
            unitName = entity.baseData.unitName;
        }

        public override void Initialize(NodeNecronCanoptekAcanthrite node)
        {
            base.Initialize(node);

            // This replaces the container created by the field initializer, so any buffs held
            // before Initialize are dropped.
            buffs = new BuffContainer();
        }

        public string GetName()
        {
            // Looks up the translation for the key set by Setup or copied by Inject.
            return LocalizationManager.GetTranslation(unitName);
        }
    }
}

/*
 * Holds the runtime state of one Kataphron node: the localization key of its name, its buff
 * container and a noosphere target researcher sized by its attributes. Setup reads the name key
 * from the entity's base data and builds the researcher. Initialize adds the noosphere-radius and
 * cognition-point-collect attributes at 0 and resets the buffs. Inject copies the name into a
 * replacement data object and rebuilds the researcher.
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
    public class NodeKataphronData : NodeControllableData<KataphronDataBase, NodeKataphron, Kataphron, NodeKataphronData>
    {
        //Base data
        private string unitName;

        //Data
        public BuffContainer buffs = new BuffContainer();

        //Property
        [NonSerialized] public TargetResearcherNoosphere noosphereRadius;

        protected override void Inject(NodeKataphronData oldData, NodeKataphronData newData)
        {
            newData.unitName = oldData.unitName;
            // noosphereRadius is NonSerialized, so it is created anew here and not copied from
            // oldData.
            newData.noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        public override void Setup(Kataphron entity)
        {
            base.Setup(entity);

            //Base data
            unitName = entity.baseData.unitName;

            //Property
            noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        public override void Initialize(NodeKataphron node)
        {
            base.Initialize(node);

            //Data
            attributes.Add(new Data.Attributes.AttributeNoosphereRadius(0f));
            attributes.Add(new Data.Attributes.AttributeCognitionPointCollect(0f));
            // This replaces the container created by the field initializer, so buffs held before
            // Initialize are dropped.
            buffs = new BuffContainer();
        }

        public string GetName()
        {
            // Looks up the translation for the key set by Setup or copied by Inject.
            return LocalizationManager.GetTranslation(unitName);
        }

        private ValueRangeFloat GetNoosphereRange(ValueRangeFloat range)
        {
            return new ValueRangeFloat()
            {
                Min = 0,
                Max = attributes.GetValue<Data.Attributes.AttributeNoosphereRadius>(),
            };
        }
    }
}

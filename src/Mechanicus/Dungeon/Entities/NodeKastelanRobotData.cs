/*
 * Holds the runtime state of one Kastelan robot node: the localization key of its name, its buff
 * container and a noosphere target researcher whose range comes from the unit's attributes. Setup
 * reads the name key from the entity's base data and builds the researcher. Initialize adds the
 * noosphere-radius and cognition-point-collect attributes at 0 and resets the buffs. Inject copies
 * the name into a replacement data object and rebuilds the researcher there.
 */
using ZenveVik.Utils;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Helpers;
using System;
using I2.Loc;

namespace Mechanicus.Dungeon.Entities
{
    [Serializable]
    public class NodeKastelanRobotData : NodeControllableData<KastelanRobotDataBase, NodeKastelanRobot, KastelanRobot, NodeKastelanRobotData>
    {
        //Base data
        private string unitName;

        //Data
        public BuffContainer buffs = new BuffContainer();

        //Property
        [NonSerialized] public TargetResearcherNoosphere noosphereRadius;

        protected override void Inject(NodeKastelanRobotData oldData, NodeKastelanRobotData newData)
        {
            newData.unitName = oldData.unitName;
            // noosphereRadius is NonSerialized, so it is rebuilt here and not copied from oldData.
            newData.noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        public override void Setup(KastelanRobot entity)
        {
            base.Setup(entity);

            //Base data
            unitName = entity.baseData.unitName;

            //Property
            noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        public override void Initialize(NodeKastelanRobot node)
        {
            base.Initialize(node);

            //Data
            attributes.Add(new Data.Attributes.AttributeNoosphereRadius(0f));
            attributes.Add(new Data.Attributes.AttributeCognitionPointCollect(0f));
            // This replaces the container created by the field initializer, so any buffs held
            // before Initialize are dropped.
            buffs = new BuffContainer();
        }

        public string GetName()
        {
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

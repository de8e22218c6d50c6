/*
 * Serializable techpriest battle state. It holds names, level and xp copied from the entity's base
 * data, avatar sprites and material from its info, a buff container, a statistics container that
 * listens to the node, and a noosphere researcher. Setup fills the fields, Initialize resets buffs
 * and attaches statistics, and Inject moves info and listening onto replacement data.
 */
using ZenveVik.Utils;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;
using System;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class NodeTechpriestData : NodeControllableData<Mechanicus.Data.Entities.TechpriestDataBase, NodeTechpriest, Techpriest, NodeTechpriestData>
    {
        [SerializeField]
        private string firstname;
    
        [SerializeField]
        private string lastname;
    
        [SerializeField]
        [HideInInspector]
        private int level;
    
        [SerializeField]
        [HideInInspector]
        private int xp;

        public TechpriestStatsContainer statistics;

        /// <summary>
        /// Not serialized, so Setup and Inject each build a new one.
        /// </summary>
        [NonSerialized] public TargetResearcherNoosphere noosphereRadius = null;
        public TechpriestInfo info = null;
        public BuffContainer buffs = new BuffContainer();
        
        /// <summary>
        /// When info and entity data are present, newData's info is written into its entity data
        /// and its avatar fields are refreshed from it. The old statistics stop listening before
        /// the new ones listen to the new entity's node, so newData.statistics must be non-null
        /// here.
        /// </summary>
        protected override void Inject(NodeTechpriestData oldData, NodeTechpriestData newData)
        {
            if (info != null && entity != null && entity.data != null)
            {
                newData.entity.data.info = newData.info;
                newData.sprAvatar = newData.info.avatarEnabled;
                newData.sprAvatarDisabled = newData.info.avatarDisabled;
                newData.matAvatar = newData.info.matAvatar;
            }
            
            newData.noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
            if (oldData.statistics != null)
            {
                oldData.statistics.Unlisten();
            }
            
            newData.statistics.Listen(newData.entity.Node);
        }
        
        public override void Setup(Techpriest entity)
        {
            base.Setup(entity);
            info = entity.data.GetInfo();
            sprAvatar = info.avatarEnabled;
            sprAvatarDisabled = info.avatarDisabled;
            matAvatar = info.matAvatar;
            firstname = entity.baseData.firstname;
            lastname = entity.baseData.lastname;
            level = entity.baseData.level;
            xp = entity.baseData.xp;
            statistics = entity.data.statistics;

            noosphereRadius = new TargetResearcherNoosphere(GetNoosphereRange);
        }

        /// <summary>
        /// Statistics copied in Setup are kept. A new container is made only when none exists, and
        /// then it listens to this node.
        /// </summary>
        public override void Initialize(NodeTechpriest node)
        {
            base.Initialize(node);
            {
                buffs = new BuffContainer();
            }
            if (statistics == null)
            {
                statistics = new TechpriestStatsContainer();
            }

            statistics.Listen(node);
        }

        public int GetLevel()
        {
            return level;
        }

        /// <summary>
        /// Joins the two names with a single space and does not translate them, unlike the
        /// vanguard's localization key.
        /// </summary>
        public string GetName()
        {
            return firstname + " " + lastname;
        }

        private ValueRangeFloat GetNoosphereRange(ValueRangeFloat range)
        {
            return new ValueRangeFloat { Min = 0f, Max = attributes.GetValue<AttributeNoosphereRadius>() };
        }
        
        /// <summary>
        /// Only the xp field grows; level is left unchanged here.
        /// </summary>
        public void AddXP(int value)
        {
            xp += value;
        }
    }
}

/*
 * Assigns a lord to a throne node when applied. Apply overwrites lordGuid with the Guid captured
 * at construction, replacing any previous lord.
 */
using System;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectNodeThroneSetLord : GameEffectItem<NodeThrone>
    {
        private Guid lordGuid;

        public GameEffectNodeThroneSetLord(NodeThrone node, Guid lordGuid) : base(node)
        {
            this.lordGuid = lordGuid;
        }

        public override void Apply()
        {
            item.data.lordGuid = lordGuid;
        }
    }
}

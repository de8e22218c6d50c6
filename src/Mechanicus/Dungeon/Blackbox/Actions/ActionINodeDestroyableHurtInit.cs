/*
 * Applies a hit's clamped values to the node's life as one damage effect per life type. For
 * Mechanicus units it then queues showing the health bar and refreshing the character panel.
 */
using Mechanicus;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableHurtInit : ActionINodeDestroyable
    {
        private readonly IHitInfo hitInfo;
        public ActionINodeDestroyableHurtInit(INodeDestroyable nodeDestroyable, IHitInfo hitInfo) : base(nodeDestroyable)
        {
            this.hitInfo = hitInfo;
        }
        public override void ManageGameEffects()
        {
            // Uses the clamped values, not the raw values that the damage action sums, and adds
            // one damage effect for each life type present in the map.
            foreach (KeyValuePair<EntityLife.TYPE, int> pair in hitInfo.GetClampedValues())
            {
                Apply(new GameEffectEntityLifeDamage(item.GetLife(), pair.Key, pair.Value));
            }
        }
        public override void ManageSteps()
        {
            // Nodes of other factions get no steps from this action.
            if (item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
            {
                AppendStep(new StepHUDINodeDestroyableHealthShow(item, -1f));
                AppendStep(new StepUICharactersRefresh(item as INodePlayable));
            }
        }
    }
}

/*
 * Heals a destroyable node's life of a given type by a value passed straight to the heal effect,
 * with no cap in this class. The character UI is refreshed for Mechanicus-faction nodes.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionDungeonINodeDestroyableHeal : ActionItem<INodeDestroyable>
    {
        private EntityLife.TYPE type;
        private int value;
        public ActionDungeonINodeDestroyableHeal(INodeDestroyable item, EntityLife.TYPE type, int value) : base(item)
        {
            this.type = type;
            this.value       = value;
        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectEntityLifeHeal( item.GetLife(), type, value));
        }

        public override void ManageSteps()
        {
            // Other factions queue no step; the as-cast yields null when the node does not
            // implement INodePlayable.
            if (item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
            {
                AppendStep(new StepUICharactersRefresh(item as INodePlayable));
            }
        }
    }
}

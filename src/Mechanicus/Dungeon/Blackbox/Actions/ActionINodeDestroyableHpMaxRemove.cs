/*
 * Lowers a destroyable node's maximum health by a fixed amount, then queues a health-bar update
 * and, for Mechanicus units, a character-panel refresh.
 */
using Mechanicus;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableHpMaxRemove : ActionINodeDestroyable
    {
        private int hp;
        public ActionINodeDestroyableHpMaxRemove(INodeDestroyable nodeDestroyable, int hp) : base(nodeDestroyable)
        {
            this.hp = hp;
        }
        public override void ManageGameEffects()
        {
            // Only the maximum changes, e.g. 14 - 4 = 10; current health is not touched here,
            // unlike the add action, which also heals.
            Apply(new GameEffectEntityLifeSetMax(item.GetLife(), EntityLife.TYPE.HEALTH, item.GetLife().GetMax(EntityLife.TYPE.HEALTH) - hp));
        }
        public override void ManageSteps()
        {
            AppendStep(new StepHUDINodeDestroyableHealthSet(item, item.GetLife().Get(EntityLife.TYPE.HEALTH), item.GetLife().GetMax(EntityLife.TYPE.HEALTH), item.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_ENERGETIC)));
            // Non-Mechanicus nodes get only the bar update.
            if (item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
            {
                AppendStep(new StepUICharactersRefresh(item as INodePlayable));
            }
        }
    }
}

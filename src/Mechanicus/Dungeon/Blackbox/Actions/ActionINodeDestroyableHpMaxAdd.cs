/*
 * Raises a destroyable node's maximum health by a fixed amount and heals it by the same amount. It
 * then queues a health-bar update and, for Mechanicus units, a character-panel refresh, with
 * values read from the node's life when the steps are built.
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
    public class ActionINodeDestroyableHpMaxAdd : ActionINodeDestroyable
    {
        private int hp;
        public ActionINodeDestroyableHpMaxAdd(INodeDestroyable nodeDestroyable, int hp) : base(nodeDestroyable)
        {
            this.hp = hp;
        }
        public override void ManageGameEffects()
        {
            // The new maximum is the current one plus hp, e.g. 10 + 4 = 14. It is set before
            // health is healed by the same 4.
            Apply(new GameEffectEntityLifeSetMax(item.GetLife(), EntityLife.TYPE.HEALTH, item.GetLife().GetMax(EntityLife.TYPE.HEALTH) + hp));
            Apply(new GameEffectEntityLifeHeal(item.GetLife(), EntityLife.TYPE.HEALTH, hp));
        }
        public override void ManageSteps()
        {
            // Health and both armors with their maxima, read after the change when effects have
            // run first.
            AppendStep(new StepHUDINodeDestroyableHealthSet(item, item.GetLife().Get(EntityLife.TYPE.HEALTH), item.GetLife().GetMax(EntityLife.TYPE.HEALTH), item.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_ENERGETIC)));
            if (item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
            {
                AppendStep(new StepUICharactersRefresh(item as INodePlayable));
            }
        }
    }
}

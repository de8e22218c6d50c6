/*
 * Raises a node's energetic armor cap by a given amount and heals energetic armor by that same
 * amount. It then queues the HUD life refresh and, for Mechanicus nodes, a character panel
 * refresh.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableArmorEnergeticMaxAdd : ActionINodeDestroyable
    {
        private int armorEnergetic;

        public ActionINodeDestroyableArmorEnergeticMaxAdd(INodeDestroyable nodeDestroyable, int armorEnergetic) 
            : base(nodeDestroyable)
        {
            this.armorEnergetic = armorEnergetic;
        }
        
        public override void ManageGameEffects()
        {
            // The cap is raised first, then the heal applied: with a max of 5 and armorEnergetic
            // 3, the cap becomes 8 before a heal of 3.
            Apply(new GameEffectEntityLifeSetMax(item.GetLife(), EntityLife.TYPE.ARMOR_ENERGETIC, item.GetLife().GetMax(EntityLife.TYPE.ARMOR_ENERGETIC) + armorEnergetic));
            Apply(new GameEffectEntityLifeHeal(item.GetLife(), EntityLife.TYPE.ARMOR_ENERGETIC, armorEnergetic));
        }
        
        public override void ManageSteps()
        {
            AppendStep(new StepHUDINodeDestroyableHealthSet(item, 
                item.GetLife().Get(EntityLife.TYPE.HEALTH), item.GetLife().GetMax(EntityLife.TYPE.HEALTH),
                item.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_PHYSICAL), 
                item.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_ENERGETIC)));            
            // Only nodes whose player faction is Mechanicus get the character panel step, and as
            // gives null for nodes that are not INodePlayable.
            if (item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
            {
                AppendStep(new StepUICharactersRefresh(item as INodePlayable));
            }
        }
    }
}

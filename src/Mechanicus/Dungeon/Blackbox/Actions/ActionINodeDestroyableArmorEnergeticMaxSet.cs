/*
 * Sets a node's energetic armor cap to an absolute value and heals energetic armor by that value.
 * It then queues the HUD life refresh and, for Mechanicus nodes, a character panel refresh.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableArmorEnergeticMaxSet : ActionINodeDestroyable
    {
        private int armorEnergetic;

        public ActionINodeDestroyableArmorEnergeticMaxSet(INodeDestroyable nodeDestroyable, int armorEnergetic) 
            : base(nodeDestroyable)
        {
            this.armorEnergetic = armorEnergetic;
        }
        
        public override void ManageGameEffects()
        {
            // Unlike the Add variant, the cap does not depend on the old maximum: armorEnergetic 6
            // makes the cap 6 and heals by 6, the whole new cap.
            Apply(new GameEffectEntityLifeSetMax(item.GetLife(), EntityLife.TYPE.ARMOR_ENERGETIC, armorEnergetic));
            Apply(new GameEffectEntityLifeHeal(item.GetLife(), EntityLife.TYPE.ARMOR_ENERGETIC, armorEnergetic));
        }
        
        public override void ManageSteps()
        {
            AppendStep(new StepHUDINodeDestroyableHealthSet(item, 
                item.GetLife().Get(EntityLife.TYPE.HEALTH), item.GetLife().GetMax(EntityLife.TYPE.HEALTH),
                item.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_PHYSICAL), 
                item.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_ENERGETIC)));            
            // The character panel refresh happens only for Mechanicus-faction nodes, and it passes
            // null when the node is not INodePlayable.
            if (item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
            {
                AppendStep(new StepUICharactersRefresh(item as INodePlayable));
            }
        }
    }
}

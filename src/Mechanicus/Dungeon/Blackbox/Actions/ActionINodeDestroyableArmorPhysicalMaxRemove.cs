/*
 * Lowers a node's physical armor cap by a given amount, with no heal or damage effect. It then
 * queues the HUD life refresh and a Mechanicus-only character panel refresh.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableArmorPhysicalMaxRemove : ActionINodeDestroyable
    {
        private int armorPhysical;

        public ActionINodeDestroyableArmorPhysicalMaxRemove(INodeDestroyable nodeDestroyable, int armorPhysical) 
            : base(nodeDestroyable)
        {
            this.armorPhysical = armorPhysical;
        }
        
        public override void ManageGameEffects()
        {
            // The new cap is the current physical max minus the amount, unclamped here: a max of 3
            // and armorPhysical 4 pass -1.
            Apply(new GameEffectEntityLifeSetMax(item.GetLife(), EntityLife.TYPE.ARMOR_PHYSICAL, item.GetLife().GetMax(EntityLife.TYPE.ARMOR_PHYSICAL) - armorPhysical));
        }
        
        public override void ManageSteps()
        {
            AppendStep(new StepHUDINodeDestroyableHealthSet(item, 
                item.GetLife().Get(EntityLife.TYPE.HEALTH), item.GetLife().GetMax(EntityLife.TYPE.HEALTH),
                item.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_PHYSICAL),
                item.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_ENERGETIC)));            
            if (item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
            {
                // The as cast yields null for a Mechanicus node that does not implement
                // INodePlayable.
                AppendStep(new StepUICharactersRefresh(item as INodePlayable));
            }
        }
    }
}

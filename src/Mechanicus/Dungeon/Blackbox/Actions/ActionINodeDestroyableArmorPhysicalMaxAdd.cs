/*
 * Raises a node's physical armor cap by a given amount and heals physical armor by the same
 * amount, mirroring the energetic Add action. It then queues the HUD life refresh and a
 * Mechanicus-only character panel refresh.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableArmorPhysicalMaxAdd : ActionINodeDestroyable
    {
        private int armorPhysical;

        public ActionINodeDestroyableArmorPhysicalMaxAdd(INodeDestroyable nodeDestroyable, int armorPhysical) 
            : base(nodeDestroyable)
        {
            this.armorPhysical = armorPhysical;
        }
        
        public override void ManageGameEffects()
        {
            // The cap grows before the heal: with a max of 4 and armorPhysical 2, the cap becomes
            // 6, then physical armor is healed by 2.
            Apply(new GameEffectEntityLifeSetMax(item.GetLife(), EntityLife.TYPE.ARMOR_PHYSICAL, item.GetLife().GetMax(EntityLife.TYPE.ARMOR_PHYSICAL) + armorPhysical));
            Apply(new GameEffectEntityLifeHeal(item.GetLife(), EntityLife.TYPE.ARMOR_PHYSICAL, armorPhysical));
        }
        
        public override void ManageSteps()
        {
            // All six life values are read when this runs, so the HUD reflects the life's state at
            // that moment.
            AppendStep(new StepHUDINodeDestroyableHealthSet(item, 
                item.GetLife().Get(EntityLife.TYPE.HEALTH), item.GetLife().GetMax(EntityLife.TYPE.HEALTH),
                item.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_PHYSICAL), 
                item.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_ENERGETIC)));            
            if (item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
            {
                AppendStep(new StepUICharactersRefresh(item as INodePlayable));
            }
        }
    }
}

/*
 * Sets a node's physical armor cap to an absolute value and heals physical armor by that value. It
 * then queues the HUD life refresh and a Mechanicus-only character panel refresh.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableArmorPhysicalMaxSet : ActionINodeDestroyable
    {
        private int armorPhysical;

        public ActionINodeDestroyableArmorPhysicalMaxSet(INodeDestroyable nodeDestroyable, int armorPhysical) 
            : base(nodeDestroyable)
        {
            this.armorPhysical = armorPhysical;
        }
        
        public override void ManageGameEffects()
        {
            // The cap ignores the old maximum: armorPhysical 5 sets the cap to 5 and heals by 5,
            // an amount equal to the entire new cap.
            Apply(new GameEffectEntityLifeSetMax(item.GetLife(), EntityLife.TYPE.ARMOR_PHYSICAL, armorPhysical));
            Apply(new GameEffectEntityLifeHeal(item.GetLife(), EntityLife.TYPE.ARMOR_PHYSICAL, armorPhysical));
        }
        
        public override void ManageSteps()
        {
            // Life values are read when this method runs, not captured in the constructor.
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

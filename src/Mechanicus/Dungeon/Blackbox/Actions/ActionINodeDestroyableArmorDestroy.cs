/*
 * Strips armor from a destroyable node and shrinks its armor caps by the same amounts, energetic
 * first and then physical. It then queues a HUD refresh of all three life bars and, for
 * Mechanicus-faction nodes, a character panel refresh.
 */
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeDestroyableArmorDestroy : ActionINodeDestroyable
    {
        private int armorEnergetic;
        private int armorPhysical;

        public ActionINodeDestroyableArmorDestroy(INodeDestroyable nodeDestroyable, int armorEnergetic, int armorPhysical) 
            : base(nodeDestroyable)
        {
            this.armorEnergetic = armorEnergetic;
            this.armorPhysical = armorPhysical;
        }
        
        public override void ManageGameEffects()
        {
            Apply(new GameEffectEntityLifeDestroyArmor(item.GetLife(), EntityLife.TYPE.ARMOR_ENERGETIC, armorEnergetic));
            // The new cap is computed from the life's current maximum when the effect is built;
            // with an energetic max of 10 and armorEnergetic 3, it passes 7.
            Apply(new GameEffectEntityLifeSetMax(item.GetLife(),EntityLife.TYPE.ARMOR_ENERGETIC, item.GetLife().GetMax(EntityLife.TYPE.ARMOR_ENERGETIC) - armorEnergetic));
            Apply(new GameEffectEntityLifeDestroyArmor(item.GetLife(), EntityLife.TYPE.ARMOR_PHYSICAL, armorPhysical));
            Apply(new GameEffectEntityLifeSetMax(item.GetLife(),EntityLife.TYPE.ARMOR_PHYSICAL, item.GetLife().GetMax(EntityLife.TYPE.ARMOR_PHYSICAL) - armorPhysical));
        }
        
        public override void ManageSteps()
        {
            // Current and max values are read when this method runs, so the HUD shows whatever the
            // life holds at that point.
            AppendStep(new StepHUDINodeDestroyableHealthSet(item, 
                item.GetLife().Get(EntityLife.TYPE.HEALTH), item.GetLife().GetMax(EntityLife.TYPE.HEALTH),
                item.GetLife().Get(EntityLife.TYPE.ARMOR_PHYSICAL), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_PHYSICAL), 
                item.GetLife().Get(EntityLife.TYPE.ARMOR_ENERGETIC), item.GetLife().GetMax(EntityLife.TYPE.ARMOR_ENERGETIC)));            
            if (item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
            {
                // The as cast passes null when the node does not implement INodePlayable.
                AppendStep(new StepUICharactersRefresh(item as INodePlayable));
            }
        }
    }
}

/*
 * Timeline step that pushes explicit health and armor values, captured at construction, into a
 * destroyable node's life HUD, then reports completion on its first Update, so the display can
 * differ from the node's own state.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.HUD;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepHUDINodeDestroyableHealthSet : Step
    {
        private readonly INodeDestroyable nodeDestroyable;
        private int health;
        private int healthMax;
        private int armorMelee;
        private int armorMeleeMax;
        private int armorRange;
        private int armorRangeMax;

        public StepHUDINodeDestroyableHealthSet(INodeDestroyable nodeDestroyable, int health, int healthMax, int armorMelee, int armorMeleeMax, int armorRange, int armorRangeMax)
        {
            this.nodeDestroyable = nodeDestroyable;
            this.health = health;
            this.healthMax = healthMax;
            this.armorMelee = armorMelee;
            this.armorMeleeMax = armorMeleeMax;
            this.armorRange = armorRange;
            this.armorRangeMax = armorRangeMax;
        }

        public override void Start()
        {
            var hud = nodeDestroyable.Get().Hud.GetHud<HUDEntityLife>();
            // Health goes with its maximum, for example 7 and 10 for seven of ten points.
            hud.SetHealth(health, healthMax);
            // Melee armor feeds the physical armor display and range armor the energetic one.
            hud.SetArmorPhysical(armorMelee);
            hud.SetArmorEnergetic(armorRange);
        }

        public override bool Update(float deltaTime)
        {
            return true;
        }
        
        public override void End() {}
    }
}

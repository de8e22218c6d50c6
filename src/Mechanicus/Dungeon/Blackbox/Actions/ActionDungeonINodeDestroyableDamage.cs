/*
 * Damages a destroyable node's life of a given type, holding the damage to at most the current
 * life minus one. The character UI is refreshed when the node belongs to the Mechanicus faction.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Entities;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionDungeonINodeDestroyableDamage : ActionItem<INodeDestroyable>
    {
        private EntityLife.TYPE type;
        private int value;
        public ActionDungeonINodeDestroyableDamage(INodeDestroyable item, EntityLife.TYPE type,  int value) : base(item)
        {
            this.type = type;
            this.value       = value;
        }

        public override void ManageGameEffects()
        {
            EntityLife life = item.GetLife();
            // How far the damage falls short of the current life; zero or less means the hit would
            // reach or pass zero.
            int diff = life.Get(type) - value;
            // Damage is cut to life minus one: life 5 and value 8 give diff -3, so value becomes 8
            // - 3 - 1 = 4.
            if(diff <= 0) {
                value += diff - 1;
            }
            Apply(new GameEffectEntityLifeDamage(life, type, value));
           
        }

        public override void ManageSteps()
        {
            // Only Mechanicus-owned nodes refresh the character panel, which receives the node
            // cast to INodePlayable.
            if (item.GetPlayer().Faction.type == Faction.TYPE.MECHANICUS)
            {
                AppendStep(new StepUICharactersRefresh(item as INodePlayable));
            }
        }
    }
}

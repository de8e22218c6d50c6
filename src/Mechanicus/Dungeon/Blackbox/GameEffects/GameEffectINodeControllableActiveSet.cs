/*
 * Calls SetActive on the controllable node with the flag captured at construction when Apply runs.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectINodeControllableActiveSet : GameEffectItem<INodeControllable>
    {
        private bool active;

        public GameEffectINodeControllableActiveSet(INodeControllable nodeControllable, bool active) : base(nodeControllable)
        {
            this.active = active;
        }

        public override void Apply()
        {
            item.SetActive(active);
        }
    }
}

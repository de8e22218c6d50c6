/*
 * Turns on the controllable node's AI by calling SetAiActivated(true) when Apply runs.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
	public class GameEffectINodeControllableAIActivate : GameEffectItem<INodeControllable>
    {
        public GameEffectINodeControllableAIActivate(INodeControllable nodeControllable) : base(nodeControllable) { }

        public override void Apply() {
            item.SetAiActivated(true);
        }
    }
}

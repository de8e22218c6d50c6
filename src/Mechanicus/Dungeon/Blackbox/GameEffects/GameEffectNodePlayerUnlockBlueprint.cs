/*
 * Unlocks a blueprint in the ark tech save data when applied. Apply never reads the player node
 * handed to the base; it writes straight to the global save through SaveManager.
 */
using Mechanicus.Data.Customizations;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectNodePlayerUnlockBlueprint : GameEffectItem<NodePlayer>
    {
        private readonly Blueprint blueprint;

        public GameEffectNodePlayerUnlockBlueprint(NodePlayer nodePlayer, Blueprint blueprint) : base(nodePlayer)
        {
            this.blueprint = blueprint;
        }

        public override void Apply()
        {
            SaveManager.Get().dataArk.tech.UnlockBlueprint(blueprint);
        }
    }
}

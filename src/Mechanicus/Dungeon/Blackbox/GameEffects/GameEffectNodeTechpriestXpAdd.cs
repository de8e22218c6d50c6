/*
 * Grants experience to a techpriest node when applied. Apply forwards the stored amount to the
 * data's AddXP, which decides how it accumulates.
 */
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectNodeTechpriestXpAdd : GameEffectItem<NodeTechpriest>
    {
        private int xp;

        public GameEffectNodeTechpriestXpAdd(NodeTechpriest nodeTechpriest, int xp) : base(nodeTechpriest)
        {
            this.xp = xp;
        }

        public override void Apply()
        {
            item.data.AddXP(xp);
        }
    }
}

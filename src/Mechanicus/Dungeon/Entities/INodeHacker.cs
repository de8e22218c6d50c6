/*
 * A skillable node with a target researcher, a maximum radius and a controllable node, plus a
 * collect count with a check, a reset and a per-turn maximum.
 */
using Mechanicus.Dungeon.Helpers;
using Vectrosity;

namespace Mechanicus.Dungeon.Entities
{
    public interface INodeHacker : INodeSkillable
    {
        ITargetResearcher GetTargetResearcher();

        float GetRadiusMax();

        INodeControllable GetINodeControllable();

        bool CanCollect();

        void Collect(int nb);

        int GetNbCollect();

        void ResetCollect();

        int GetMaxCollectPerTurn();
    }
}

/*
 * Setters that give an attack action its node and its list of destroyable-target info.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Vectrosity;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public interface IActionINodeAttack
    {
        void SetNode(INode node);

        void SetTargets(List<TargetDestroyableInfo> targetInfos);
    }
}

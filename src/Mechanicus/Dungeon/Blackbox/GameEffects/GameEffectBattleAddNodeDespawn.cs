/*
 * Records a node's GUID in BattleManager's despawned-node list when Apply runs.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Saves;

namespace Mechanicus.Dungeon.Blackbox.GameEffects
{
    public class GameEffectBattleAddNodeDespawn : GameEffectItem<Node>
    {
        public GameEffectBattleAddNodeDespawn(Node node) :base(node) { }

        public override void Apply()
        {
            var unique = item.GetComponent<IObjectUnique>();

            // Nodes without an IObjectUnique component are skipped, and the Contains check keeps
            // each GUID in the list once even if the effect is applied again.
            if (unique != null && !BattleManager.despawnedNodesGuid.Contains(unique.GetGuid()))
            {
                BattleManager.despawnedNodesGuid.Add(unique.GetGuid());
            }
        }
    }
}

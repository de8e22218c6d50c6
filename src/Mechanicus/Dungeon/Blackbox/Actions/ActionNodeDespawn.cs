/*
 * Takes a node out of play. It despawns every INode under it, registers it with the battle as
 * despawned, and removes it from each node container. Nodes playable by the Mechanicus player are
 * skipped entirely, and no presentation steps are added.
 */
using UnityEngine;

using Mechanicus.Dungeon.Blackbox.GameEffects;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Actions {
    public class ActionNodeDespawn : ActionItem<Node>
    {
        public ActionNodeDespawn(Node node) : base(node) { }

        public override void ManageGameEffects()
        {                   

            INodePlayable nodePlayable = item.GetComponent<INodePlayable>();
            // Returning here skips all effects, so this action never despawns the Mechanicus
            // player's own nodes.
            if(nodePlayable != null && nodePlayable.GetPlayer() == DungeonManager.GetMechanicus().GetPlayer()) return;

            // Passing true includes inactive children. Unity's GetComponentsInChildren also
            // returns components on the item itself.
            foreach (INode autocaster in item.GetComponentsInChildren<INode>(true))
            {
                Apply(new GameEffectINodeDespawn(autocaster));
            }
          
            Apply(new GameEffectBattleAddNodeDespawn(item));         
         
            // Every container gets a remove effect, whether or not it holds the node.
            foreach (INodeContainer iNodeContainer in INodeContainers.GetAll())
            {
                Apply(new GameEffectINodeContainerRemove(iNodeContainer, item));
            }

        }

        public override void ManageSteps() { }

    }
}

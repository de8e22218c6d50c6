/*
 * Creates the scene object for a player and registers it with the dungeon. Node, HUD and player
 * components are added, the player is linked and added to DungeonManager.players, an optional
 * behaviour tree is attached, and the object is initialised. Saved node data passed through
 * InjectData is applied last.
 */
using System.Collections;
using BehaviorDesigner.Runtime;
using Mechanicus.Saves;
using Mechanicus.Dungeon.Blackbox.Tasks;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public class TaskPlayerInit : Task
    {
        private readonly Player player;

        private GameObject goPlayer;
        private SavedNode injectData;

        public TaskPlayerInit(Player player)
        {
            this.player = player;
        }

        /// <summary>
        /// This is optional and must be called before Execute, because the data is read only at the
        /// end of it.
        /// </summary>
        public TaskPlayerInit InjectData(SavedNode data)
        {
            injectData = data;
            return this;
        }

        public override IEnumerator Execute()
        {
            goPlayer = new GameObject {name = player.name};
            goPlayer.AddComponent<Node>();
            goPlayer.AddComponent<NodeHUDBattle>();
            NodePlayer nodePlayer = goPlayer.AddComponent<NodePlayer>();
            nodePlayer.data.player = player;
            Dungeon.Data.Level.DungeonManager.players.Add(nodePlayer);

            CreateBehaviorTree();

            yield return Execute(new TaskObjectInitialize(goPlayer));

            if (injectData != null)
            {
                yield return Execute(new TaskInjectNodeData(nodePlayer, injectData));
            }
        }

        private void CreateBehaviorTree()
        {
            // A player without an external behaviour gets no BehaviorTree component, and its
            // behaviorTree field is left unchanged.
            if (player.externalBehaviour == null) return;

            player.behaviorTree = goPlayer.AddComponent<BehaviorTree>();
            player.behaviorTree.StartWhenEnabled = false;
            player.behaviorTree.PauseWhenDisabled = false;
            player.behaviorTree.RestartWhenComplete = false;
            player.behaviorTree.ResetValuesOnRestart = true;
            player.behaviorTree.LogTaskChanges = false;
            // Object.Instantiate gives this tree its own copy rather than sharing
            // player.externalBehaviour.
            player.behaviorTree.ExternalBehavior = Object.Instantiate(player.externalBehaviour);
        }
    }
}

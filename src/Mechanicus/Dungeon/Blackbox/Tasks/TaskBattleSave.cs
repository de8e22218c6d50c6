/*
 * Writes the running battle into a save state. It resets the battle section and records turn
 * state, objective data and despawned node ids. It then walks every ISaveable in the room scene
 * and stores each qualifying node, either under its room guid or as a dynamic entity keyed by its
 * node's unique id. Finally it passes the state to SaveManager.
 */
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public static class TaskBattleSave
    {
        /// <summary>
        /// Returns without saving when save is null or no battle is running. Type and index are
        /// passed unchanged to SaveManager.
        /// </summary>
        public static void Save(SaveState save, SaveState.Data.TYPE type, int? index)
        {
            // Safe
            if (save == null) return;

            // Safe
            if (!BattleManager.InBattle()) return;

            // Clean
            save.dataBattle = SaveDataBattle.GetDefault();

            // State
            save.dataBattle.state.nbTurn = BattleManager.TurnManager.GetTurnNumber();
            save.dataBattle.state.turnEntities = BattleManager.TurnManager.GetTurnEntities();
            save.dataBattle.state.currentTurnEntity = BattleManager.TurnManager.GetCurrentTurnEntity();
            save.dataBattle.state.battleData = BattleManager.battleData;
            save.dataBattle.state.dataObjectives = new List<Mechanicus.Data.Missions.ObjectiveBattleData>();
            foreach (Mechanicus.Data.Missions.ObjectiveBattle objective in BattleManager.room.template.data.objectives)
            {
                save.dataBattle.state.dataObjectives.Add(objective.Data);
            }

            // Nodes despawned
            save.dataBattle.nodes.despawnedNodesGuid = BattleManager.despawnedNodesGuid;

            // Nodes
            foreach (GameObject root in BattleManager.room.gameObject.scene.GetRootGameObjects())
            {
                // Passing true includes components on inactive GameObjects, so disabled nodes are
                // saved too.
                foreach (ISaveable saveable in root.GetComponentsInChildren<ISaveable>(true))
                {
                    if (!saveable.IsSaveable()) continue;

                    MonoBehaviour monoBehaviour = saveable as MonoBehaviour;
                    // Only saveables that are MonoBehaviours can be looked up by GameObject, so
                    // others are dropped.
                    if (monoBehaviour == null) continue;

                    /// If it's a MECHANICUS playable node, we ignore it
                    INodePlayable nodePlayable = monoBehaviour.GetComponent<INodePlayable>();
                    if (nodePlayable != null && DungeonManager.GetAllMechanicusPlayable().Contains(nodePlayable))
                        continue;

                    /// If it's an controllable node and it has a lord, we ignore it
                    INodeControllable nodeControllable = monoBehaviour.GetComponent<INodeControllable>();
                    if (nodeControllable != null && Helpers.SearchNodeThroneConstraints.HasLord(nodeControllable.Get().UniqueId.GetGuid()))
                        continue;

                    /// If it's a castle component
                    INode node = monoBehaviour.GetComponent<INode>();
                    // Skips a node whose entity is not among the nodes returned by
                    // Config.Search.Nodes.GetAll(). Nodes with no entity pass through.
                    if (node != null && node.Get() != null && !Config.Search.Nodes.GetAll().Contains(node.Get()))
                        continue;

                    // Save node data
                    TaskSaveNodeData.Save(saveable);

                    // Save in existing node
                    Guid guid = BattleManager.room.uniqueObjectManager.GetGuid(monoBehaviour.gameObject);
                    // Guid.Empty from the room's unique object manager means the object has no
                    // room guid, so it can only be stored as a dynamic entity node.
                    if (guid != Guid.Empty)
                    {
                        save.dataBattle.nodes.battleNodes.Add(SavedNode.Get(guid, saveable));
                    }

                    // Save in dynamic node
                    else
                    {
                        INodeSaveable nodeDataSaveable = monoBehaviour.GetComponent<INodeSaveable>();
                        // A dynamic node is dropped with no record when its saveable entity, node,
                        // node entity or unique id is missing.
                        if (nodeDataSaveable != null && node != null && nodeDataSaveable.GetEntity() != null && node.Get() != null && node.Get().UniqueId != null)
                            save.dataBattle.nodes.dynamicEntityNodes.Add(SavedNode.Get(node.Get().UniqueId.GetGuid(), nodeDataSaveable.GetEntity(), saveable));
                    }
                }
            }
            // Called once, after the whole scene walk, with the BATTLE section and the caller's
            // type and index.
            SaveManager.Save(save, SaveState.SAVE_DATA.BATTLE, type, index);
        }
    }
}

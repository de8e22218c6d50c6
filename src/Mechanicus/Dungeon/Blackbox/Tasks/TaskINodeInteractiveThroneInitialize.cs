/*
 * Prepares a throne for its later execution. It creates a lord entity from a random spawn config
 * of the current mission and spawns it at the throne's spawn collider. It then stores the lord's
 * node and entity on the throne for the execute task. The lord is turned to face along the
 * collider's forward axis, shown, put into its Throne animation state, and linked to the throne
 * through its unique id.
 */
using System.Collections;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskINodeInteractiveThroneInitialize : TaskINodeInteractive<NodeThrone>
    {
        public TaskINodeInteractiveThroneInitialize()
        {
        }

        public override IEnumerator Execute()
        {
            var entity = DungeonManager.mission.GetRandomSpawnConfig().CreateThroneLordEntity();
            // With no lord entity the throne's spawnedNode, spawnedEntity and lord link are left
            // unchanged.
            if (entity == null)
            {
                yield break;
            }

            yield return Execute(new TaskEntitySpawnFactory(entity, nodeInteractive.colliderNotWalkableSpawn.transform.position));
            
            var nodeControllable = entity.GetNodeControllable();

            nodeInteractive.spawnedNode = nodeControllable;
            nodeInteractive.spawnedEntity = entity;
            
            // The look-at point is one unit ahead of the collider along its forward axis, so the
            // lord faces the direction the collider faces.
            AppendStep(new StepGameObjectLookAt(nodeControllable.GetPivot().gameObject, nodeInteractive.colliderNotWalkableSpawn.transform.position + nodeInteractive.colliderNotWalkableSpawn.transform.forward));
            AppendStep(new StepGameObjectShow(entity.GetComponent().gameObject));
            AppendStep(new StepINodeAnimateStateFactory(nodeControllable, Config.NodeConfig.TRIGGER.Throne, true));
            AddAction(new ActionNodeThroneSetLord(nodeInteractive, nodeControllable.Get().UniqueId.GetGuid()));
        }
    }
}

/*
 * Spawns each Mechanicus entity that DungeonManager lists for spawning and leaves it hidden and
 * inactive until exploration shows it. Each entity in turn is created by the spawn factory with
 * its EntityData at a far-off point. If its node is destroyable, that handling is initialized; its
 * control is then turned off, it is registered with the dungeon and its GameObject is hidden. All
 * of one entity's work goes on the timeline layer chosen from its index, so each entity's steps
 * stay on their own character layer.
 */
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskExploSpawnMechanicusEntities : Task
    {
        public TaskExploSpawnMechanicusEntities()
        {

        }

        public override IEnumerator Execute()
        {
            Dictionary<IEntityMechanicus, EntityData> entities = DungeonManager.GetEntitiesToSpawn();
            int nbEntities = 0;

            foreach (KeyValuePair<IEntityMechanicus, EntityData> kv in entities)
            {
                TimelineConfig.LAYER stepLayer = TimelineConfig.GetCharacterLayer(nbEntities);

                // The spawn point (10000, 10000, 10000) keeps new entities away from the visible
                // map; TaskExploStartFromBattle teleports nodes to the same point.
                yield return Execute((new TaskEntitySpawnFactory(kv.Key, Vector3.one * 10000f, null, true, kv.Value)).AddParam(BlackboxConfig.PARAMS.STEP_LAYER, stepLayer));

                // The pattern match tests for null and for the destroyable interface at once, so
                // nodes without that interface skip this init.
                if (kv.Key.GetNodeControllable() is INodeDestroyable node)
                {
                    yield return Execute((new TaskINodeDestroyableInit(node)).AddParam(BlackboxConfig.PARAMS.STEP_LAYER, stepLayer));
                }

                INodeControllable nodeControllable = kv.Key.GetNodeControllable();
                if (nodeControllable != null)
                {
                    AddAction((new ActionINodeControllableSetActive(nodeControllable, false)).AddParam(BlackboxConfig.PARAMS.STEP_LAYER, stepLayer));
                }

                AddAction((new ActionDungeonMechanicusEntityAdd(kv.Key.GetNodeControllable())).AddParam(BlackboxConfig.PARAMS.STEP_LAYER, stepLayer));

                AppendStep(new StepGameObjectHide(kv.Key.GetNode().Get().gameObject), stepLayer);

                nbEntities++;
            }
        }
    }
}

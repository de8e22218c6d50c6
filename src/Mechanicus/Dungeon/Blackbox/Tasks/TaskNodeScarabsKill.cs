/*
 * Removes the scarabs that current health can no longer support, starting from the highest index.
 * Scarab i is kept once i times scarabHealth drops below the node's health, and the loop stops
 * there. Each removed scarab gets its own flying-platform layer, so the deaths play in parallel.
 * On that layer it waits, plays a phase-shift death, waits again, and then its model is removed
 * and life updated.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Config;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskNodeScarabsKill : TaskItem<NodeScarabs>
    {
        public TaskNodeScarabsKill(NodeScarabs nodeScarabs, IHitInfo hitInfo) : base(nodeScarabs) {
        }

        public override IEnumerator Execute()
        {
            if (item == null)
                yield break;

            for(int i = item.GetScarabsCount() - 1; i >= 0; i--) {
                // Example: scarabHealth 10, health 15, four scarabs. For i = 3 and i = 2, 30 and
                // 20 are not below 15, so both are removed. For i = 1, 10 < 15, so the loop stops
                // and two scarabs remain. At health 0 all are removed, since 0 < 0 is false.
                if (i * item.data.scarabHealth < item.data.life.Get(Mechanicus.Data.Entities.EntityLife.TYPE.HEALTH))
                    break;
                var delay_layer = TimelineConfig.GetFlyingPlatformLayer(i);

                var scarabModel = item.GetScarabModel(i);

                AppendStep(new StepWaitLastStepLayer(GetParam<TimelineConfig.LAYER>(BlackboxConfig.PARAMS.STEP_LAYER)), delay_layer);
                AppendStep(new StepWait(1f), delay_layer);

                AppendStep(new StepNodeNecronsPhaseShiftingDeath(scarabModel.GetComponent<NodeRendererMaterialNecron>(), 2f), delay_layer);
                AppendStep(new StepWait(1f), delay_layer);
                // The layer parameter ties both actions to this scarab's layer, so they follow its
                // death steps.
                AddAction(new ActionNodeScarabRemoveModel(item, scarabModel).AddParam(BlackboxConfig.PARAMS.STEP_LAYER, delay_layer));
                AddAction(new ActionNodeScarabRemoveModelUpdateLife(item).AddParam(BlackboxConfig.PARAMS.STEP_LAYER, delay_layer));
            }
        }
    }
}

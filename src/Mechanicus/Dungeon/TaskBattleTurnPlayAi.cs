/*
 * Hands an AI-controlled unit's turn to the BehaviorTree component on its object, after waiting a
 * frame and queuing a step that waits on the last step layer.
 */
using System.Collections;
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using ZenveVik.Utils;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon
{
    public class TaskBattleTurnPlayAi : TaskBattleTurnPlay
    {
        private readonly INodeControllable nodeControllable;
        
        public TaskBattleTurnPlayAi(INodeControllable nodeControllable)
        {
            this.nodeControllable = nodeControllable;
        }
        
        public override IEnumerator Execute()
        {
            yield return new CustomWaitForNextFrame();
            AppendStep(new StepWaitLastStepLayer());
            
            var behaviorTree = nodeControllable.Get().GetComponent<BehaviorTree>();
            // The task ends as soon as the tree is enabled, so the turn continues in the behavior
            // tree rather than being awaited here.
            behaviorTree.EnableBehavior();
        }
    }
}

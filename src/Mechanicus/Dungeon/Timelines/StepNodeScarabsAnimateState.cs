/*
 * Timeline step that fires one animator trigger on scarab models and, unless instant, waits for an
 * animation end. Start subscribes OnEnd to the static StateMachineEvent.OnEnd and sets the trigger
 * named by the enum value on each model's child Animator; End must run to unsubscribe. An instant
 * step skips the subscription and finishes on its first update.
 */
using System.Collections.Generic;
using ZenveVik.Utils.StateMachine;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeScarabsAnimateState : StepItem<NodeScarabs>{
        private readonly NodeConfig.TRIGGER trigger;
        private readonly bool instant;

        private bool isComplete;

        private readonly List<GameObject> scarabModels = new List<GameObject>();

        public StepNodeScarabsAnimateState(NodeScarabs node, NodeConfig.TRIGGER trigger, bool instant = false, GameObject scarabModel = null) : base(node){
            this.trigger = trigger;
            this.instant = instant;

            // A given model narrows the step to that one scarab; otherwise the field's empty list
            // is replaced by a copy of all the node's scarab models.
            if (scarabModel != null){
                scarabModels.Add(scarabModel);
            }
            else{
                scarabModels = new List<GameObject>(node.GetScarabModels());
            }
        }

        public override void Start(){
            if (!instant){
                StateMachineEvent.OnEnd += OnEnd;
            }

            foreach (GameObject scarabModel in scarabModels){
                Debug.Log($"{scarabModel.name} Trigger: {trigger}");
                scarabModel.GetComponentInChildren<Animator>().SetTrigger(trigger.ToString());
            }
        }

        public override bool Update(float deltaTime){
            return isComplete || instant;
        }

        public override void End(){
            if (!instant){
                StateMachineEvent.OnEnd -= OnEnd;
            }
        }

        /// <summary>
        /// Matches against all of the node's scarabs, not only the targeted ones, so any of their
        /// animators ending completes the step.
        /// </summary>
        private void OnEnd(Animator animator){
            foreach (GameObject scarabModel in item.GetScarabModels()){
                if (scarabModel.GetComponentInChildren<Animator>() == animator){
                    isComplete = true;
                    return;
                }
            }
        }
    }
}

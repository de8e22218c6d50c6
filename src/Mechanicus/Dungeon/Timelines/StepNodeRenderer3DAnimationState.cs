using ZenveVik.Engine3D;
using ZenveVik.Utils;
using ZenveVik.Utils.StateMachine;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines{
    public class StepNodeRenderer3DAnimationState : StepItem<NodeRenderer3D>{
        private readonly string triggerName;
        private readonly bool instant;

        private bool isComplete;

        public StepNodeRenderer3DAnimationState(NodeRenderer3D node, string triggerName, bool instant = false) : base(node){
            this.triggerName = triggerName;
            this.instant = instant;
        }

        public override void Start(){
            // Subscribe before firing any trigger, so an end event raised while the triggers are
            // set is not missed.
            if (!instant){
                StateMachineEvent.OnEnd += OnEnd;
            }

            bool hasTrigger = false;
            foreach (NodeRenderer3DModel model in item.Gets<NodeRenderer3DModel>()){
                // Only models whose Animator has this parameter get the trigger, and models
                // without it are skipped.
                if (model.Animator.HasParameter(triggerName)){
                    model.Animator.SetTrigger(triggerName);
                    hasTrigger = true;
                }
            }

            if (!hasTrigger){
                // if no trigger is set to state machine we just complete the step
                // probably this NodeRenderer3D don't have animation at all
                // e.g a NecronProps types can or can not have an animation, we do not know
                isComplete = true;
            }
        }

        public override bool Update(float deltaTime){
            // An instant step completes on its first update, whether or not the animation has
            // ended.
            return isComplete || instant;
        }

        public override void End(){
            // The handler is removed here, and End must run to do it; otherwise the static event
            // keeps this step alive.
            if (!instant){
                StateMachineEvent.OnEnd -= OnEnd;
            }
        }

        /// <summary>
        /// StateMachineEvent.OnEnd is static and fires for every animator, so only an end from one
        /// of this node's own models completes the step.
        /// </summary>
        private void OnEnd(Animator animator){
            // check if the self animator trigger this event then end
            foreach (NodeRenderer3DModel model in item.Gets<NodeRenderer3DModel>()){
                if (model.Animator == animator){
                    isComplete = true;
                    return;
                }
            }
        }

        public override string ToString(){
            return base.ToString() + " node " + item.gameObject.name + " triggerName " + triggerName;
        }
    }
}

/*
 * Holds the timeline until a node reports a named event. Start checks whether the event has
 * already fired and otherwise listens on OnEventTriggered. Update also completes the step after a
 * configured security duration or when the node's child Animator is disabled.
 */
using Mechanicus.Config;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Timelines
{
    public class StepWaitForNodeEvent : StepItem<Node>
    {
        private readonly NodeConfig.EVENT eventName;
        private bool isEventFired;
        private float totalTime;

        public StepWaitForNodeEvent(Node node, NodeConfig.EVENT eventName) : base(node)
        {
            this.eventName = eventName;
        }

        public override void Start()
        {
            // If CheckTriggerEvent already reports the event, no handler is added.
            if (item.CheckTriggerEvent(eventName.ToString()))
            {
                isEventFired = true;
            }
            else
            {
                item.OnEventTriggered += OnEventTriggered;
                totalTime = 0;
            }
        }

        public override bool Update(float deltaTime)
        {
            totalTime += deltaTime;
            // This counts time from the first Update; reaching the configured limit completes the
            // step even if the event never came.
            if (totalTime >= GameConfig.STEP_WAIT_NODE_AUTO_SKIP_SECURITY_DURATION)
                return true;

            Animator animatorChild = item.nodeRenderer.GetComponentInChildren<Animator>(true);
            // The animator is looked up on every Update, inactive children included; finding it
            // disabled completes the step at once.
            if (!animatorChild.enabled)
                return true;
            
            return isEventFired;
        }

        public override void End()
        {
            // Removing a handler that was never added does nothing, so this also runs when the
            // event had already fired at Start.
            item.OnEventTriggered -= OnEventTriggered;
        }

        private void OnEventTriggered(string eventName)
        {
            if (this.eventName.ToString() == eventName)
            {
                isEventFired = true;
                item.CheckTriggerEvent(eventName);
            }
        }

        public override string ToString()
        {
            return base.ToString() + " " + item.gameObject.name + " wait for " + eventName;
        }
    }
}

/*
 * Plays one animator trigger named by this event, then holds the coroutine for a fixed number of
 * seconds so the viewer waits before it starts the next event.
 */
using Mechanicus.Dungeon.Entities;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AnimationViewer
{
    /// <summary>
    /// Animator event with one animation fired once and given a set time to play (e.g. Hurt_Melee).
    /// </summary>
    public class AnimViewerEventSimple : AnimViewerEvent
    {
        [InspectorAttributes.NodeStyleGroup("Special",
            r: 1, g: 1, b: 0.7f)]
        public string name;
        [InspectorAttributes.NodeStyleGroup("Special",
            r: 1, g: 1, b: 0.7f)]
        public float duration;

        public AnimViewerEventSimple(string showName, string name, float duration = 2f) : base(showName)
        {
            this.name = name;
            this.duration = duration;
        }

        public override IEnumerator PlayEvent(Node node, Animator animator)
        {
            animator.SetTrigger(name);
            // The wait is fixed and does not follow the clip's real length: with the default of 2,
            // the next event starts 2 seconds after the trigger.
            yield return new WaitForSeconds(duration);
        }

        public override List<string> GetNames()
        {
            List<string> list = new List<string>();
            // Reports the trigger name, not the showName given to the base constructor.
            list.Add(name);
            return list;
        }
    }
}

/*
 * Holds one animator bool true for a fixed time and then clears it, with no settling wait
 * afterwards. The step is found by that same parameter name.
 */
using Mechanicus.Dungeon.Entities;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AnimationViewer
{
    /// <summary>
    /// Animator event with one animation that will last a set duration (e.g. Idle)
    /// </summary>
    public class AnimViewerEventLoop : AnimViewerEvent
    {
        [InspectorAttributes.NodeStyleGroup("Special",
            r: 1, g: 1, b: 0.7f)]
        public string name;
        [InspectorAttributes.NodeStyleGroup("Special",
            r: 1, g: 1, b: 0.7f)]
        public float duration;

        /// <summary>
        /// The bool parameter name doubles as the lookup name returned by GetNames.
        /// </summary>
        public AnimViewerEventLoop(string showName, string name, float duration) : base(showName)
        {
            this.name = name;
            this.duration = duration;
        }

        /// <summary>
        /// Unlike AnimViewerEventDouble, this ignores moveSpeed and moveDirection, so the node
        /// stays at the origin the entity reset it to.
        /// </summary>
        public override IEnumerator PlayEvent(Node node, Animator animator)
        {
            animator.SetBool(name, true);
            yield return new WaitForSeconds(duration);
            animator.SetBool(name, false);
        }

        public override List<string> GetNames()
        {
            List<string> list = new List<string>();
            list.Add(name);
            return list;
        }
    }

}

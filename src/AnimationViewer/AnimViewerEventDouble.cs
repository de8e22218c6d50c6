/*
 * Holds a begin bool for duration, switches to an end bool for durationAfter, then waits
 * durationEnd with both off. With a positive moveSpeed, the node also tweens linearly by
 * moveDirection during the begin phase.
 */
using DG.Tweening;
using Mechanicus.Dungeon.Entities;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AnimationViewer
{
    /// <summary>
    /// Animator event with two animations that can be twice (e.g. Idle_Start/Idle_End).
    /// </summary>
    public class AnimViewerEventDouble : AnimViewerEvent
    {
        [InspectorAttributes.NodeStyleGroup("Special",
            r: 1, g: 1, b: 0.7f)]
        public string nameBegin;
        [InspectorAttributes.NodeStyleGroup("Special",
            r: 1, g: 1, b: 0.7f)]
        public float duration;
        [InspectorAttributes.NodeStyleGroup("Special",
            r: 1, g: 1, b: 0.7f)]
        public string nameEnd;
        [InspectorAttributes.NodeStyleGroup("Special",
            r: 1, g: 1, b: 0.7f)]
        public float durationAfter;
        [InspectorAttributes.NodeStyleGroup("Special",
            r: 1, g: 1, b: 0.7f)]
        public float durationEnd;

        /// <summary>
        /// durationEnd defaults to 1 s. Example: Hurt Range (1.5, 2) takes 1.5 + 2 + 1 = 4.5 s in
        /// total.
        /// </summary>
        public AnimViewerEventDouble(string showName, string nameBegin, float duration, string nameEnd, float durationAfter, float durationEnd = 1) : base(showName)
        {
            this.nameBegin = nameBegin;
            this.duration = duration;
            this.nameEnd = nameEnd;
            this.durationAfter = durationAfter;
            this.durationEnd = durationEnd;
        }

        public override IEnumerator PlayEvent(Node node, Animator animator)
        {
            // moveSpeed only switches the move on, and duration sets its length. The target is the
            // current local position plus moveDirection, which is the origin plus moveDirection
            // after the entity's reset.
            if (moveSpeed > 0)
                node.transform.DOLocalMove(node.transform.localPosition + moveDirection, duration).SetEase(Ease.Linear);

            animator.SetBool(nameBegin, true);
            yield return new WaitForSeconds(duration);

            animator.SetBool(nameBegin, false);
            animator.SetBool(nameEnd, true);

            yield return new WaitForSeconds(durationAfter);

            // The final wait runs with both bools false, giving the animator time to settle before
            // the step reports done.
            animator.SetBool(nameEnd, false);

            yield return new WaitForSeconds(durationEnd);
        }

        /// <summary>
        /// Both names are returned, so a lookup by either the begin or the end name finds this
        /// step.
        /// </summary>
        public override List<string> GetNames()
        {
            List<string> list = new List<string>();
            list.Add(nameBegin);
            list.Add(nameEnd);
            return list;
        }
    }

}

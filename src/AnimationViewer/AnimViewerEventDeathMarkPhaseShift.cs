/*
 * Plays a Necron phase-shift. On a node with NodeNecronDeathMark it first triggers PhaseShift and
 * waits for the animator event. It then drives NodeRendererMaterialNecron.PhaseShift to 0 and back
 * to 1, and on death-mark nodes triggers PhaseShift_End and waits again. Each wait registers a
 * one-shot callback on the animator's AnimViewerEventListener, replacing any callback already set
 * there.
 */
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Vfxs;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AnimationViewer
{
    public class AnimViewerEventDeathMarkPhaseShift : AnimViewerEvent
    {
        private AnimViewerEventListener eventListener;

        public AnimViewerEventDeathMarkPhaseShift(string showName) : base(showName) { }

        public override IEnumerator PlayEvent(Node node, Animator animator)
        {
            eventListener = animator.GetComponent<AnimViewerEventListener>();

            if (node.GetComponent<NodeNecronDeathMark>() != null)
            {
                animator.SetTrigger(NodeConfig.TRIGGER.PhaseShift.ToString());
                yield return WaitForEvent();
            }

            // The phase goes to 0 over 0.4 s and then back to 1. Only 0.2 s passes after the
            // second call before the end trigger or the final 0.4 s wait.
            node.nodeRenderer.Get<NodeRendererMaterialNecron>().PhaseShift(0.4f, 0);
            yield return new WaitForSeconds(0.4f);

            node.nodeRenderer.Get<NodeRendererMaterialNecron>().PhaseShift(0.4f, 1);
            yield return new WaitForSeconds(0.2f);

            if (node.GetComponent<NodeNecronDeathMark>() != null)
            {
                animator.SetTrigger(NodeConfig.TRIGGER.PhaseShift_End.ToString());
                yield return WaitForEvent();
            }

            yield return new WaitForSeconds(0.4f);

        }

        /// <summary>
        /// Waits one frame at a time until the listener fires. SetEvent overwrites any existing
        /// callback and Clear removes it afterwards, so only one wait can be pending at a time.
        /// </summary>
        private IEnumerator WaitForEvent()
        {
            bool stop = true;
            eventListener.SetEvent(() => stop = false);
            while (stop)
            {
                yield return 0;
            }
            eventListener.Clear();
        }


        /// <summary>
        /// Shares the name "Jetpack" with the jetpack steps, so a name lookup returns whichever of
        /// them comes first in the list.
        /// </summary>
        public override List<string> GetNames()
        {
            List<string> list = new List<string>();
            list.Add("Jetpack");
            return list;
        }
    }
}

/*
 * Plays the Idle state with StateMachineRandom.forceIndex fixed at 3 and runs the jetpack effects
 * in parallel on the parent's coroutines. It waits until layer 0's normalizedTime reaches 1, logs
 * the elapsed seconds, and clears Idle. PlayFX does not depend on that wait. The trail and
 * jump-start VFX run for 3 s, then the AoE runs for 2 s more before it and the trail are
 * destroyed.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.StateMachine;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Vfxs;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AnimationViewer
{
    public class AnimViewerEventJetpackIdle : AnimViewerEvent
    {

        [InspectorAttributes.NodeStyleGroup("Special",
            r: 1, g: 1, b: 0.7f)]
        public string pointName;

        public AnimViewerEventJetpackIdle(string showName) : base(showName) { }

        public override IEnumerator PlayEvent(Mechanicus.Dungeon.Entities.Node node, Animator animator)
        {
            // The entity has already assigned forceIndex = i before starting the step, so this
            // value replaces it.
            StateMachineRandom.forceIndex = 3;

            animator.SetBool("Idle", true);
            // Needs parent to be set, which the entity does before every play.
            parent.StartCoroutine(PlayFX(node));

            float firstTime = Time.timeSinceLevelLoad;
            // normalizedTime counts loops of the current state, so 1 marks the end of its first
            // pass on layer 0.
            while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
            {
                yield return 0;
            }
            Debug.Log(this.showName + ": " + (Time.timeSinceLevelLoad - firstTime) + "s");

            animator.SetBool("Idle", false);
        }

        private IEnumerator PlayFX(Mechanicus.Dungeon.Entities.Node node)
        {
            // The point is activated so the trail parented to it shows.
            Transform point = node.nodeRenderer.GetPoint(pointName);
            point.gameObject.SetActive(true);
            GameObject trail = GameObject.Instantiate(AssetLibrary.Get<VFXLibrary>().jetpackTrail, point);
            trail.transform.localPosition = Vector3.zero;

            VFX AoE = GameObject.Instantiate<VFX>(AssetLibrary.Get<VFXLibrary>().jetpackJumpStart);
            AoE.transform.position = node.transform.position;
            AoE.Play();

            yield return new WaitForSeconds(3f);

            GameObject.Destroy(AoE.gameObject);

            AoE = GameObject.Instantiate<VFX>(AssetLibrary.Get<VFXLibrary>().jetpackAOE);
            AoE.transform.position = node.transform.position;
            AoE.Play();

            yield return new WaitForSeconds(2f);

            GameObject.Destroy(trail);
            GameObject.Destroy(AoE.gameObject);
        }

        public override List<string> GetNames()
        {
            List<string> list = new List<string>();
            list.Add("Jetpack");
            return list;
        }
    }
}

/*
 * Plays a jetpack jump. It sets Jetpack and polls every 0.1 s until the animator's listener fires.
 * It then enables the named renderer point, attaches a trail to it and spawns a jump-start VFX at
 * the node. After duration it removes that VFX and sets Jetpack_End. One second later it spawns
 * the landing AoE and removes the trail, then clears Jetpack_End and destroys the AoE two seconds
 * after spawning it.
 */
using Mechanicus.Dungeon.Data.Libraries;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AnimationViewer
{
    public class AnimViewerEventJetpack : AnimViewerEvent
    {

        [InspectorAttributes.NodeStyleGroup("Special",
            r: 1, g: 1, b: 0.7f)]
        public float duration;
        /// <summary>
        /// Name of the renderer point that is activated and parents the trail.
        /// </summary>
        [InspectorAttributes.NodeStyleGroup("Special",
            r: 1, g: 1, b: 0.7f)]
        public string pointName;

        public AnimViewerEventJetpack(string showName) : base(showName) { }

        public override IEnumerator PlayEvent(Mechanicus.Dungeon.Entities.Node node, Animator animator)
        {
            animator.SetBool("Jetpack", true);
            bool eventReceived = false;
            AnimViewerEventListener eventListener = animator.GetComponent<AnimViewerEventListener>();
            // Added with += alongside any handler already on the listener. The lambda stays
            // subscribed after this method ends.
            eventListener.OnEvent += () =>
            {
                eventReceived = true;
            };
            while (!eventReceived)
            {
                yield return new WaitForSeconds(0.1f);
            }

            Transform point = node.nodeRenderer.GetPoint(pointName);
            point.gameObject.SetActive(true);
            GameObject trail = GameObject.Instantiate(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().jetpackTrail, point);
            trail.transform.localPosition = Vector3.zero;

            Mechanicus.Dungeon.Vfxs.VFX AoE = GameObject.Instantiate<Mechanicus.Dungeon.Vfxs.VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().jetpackJumpStart);
            AoE.GetComponent<Mechanicus.Dungeon.Vfxs.VFX>().Play();
            AoE.transform.position = node.transform.position;

            // Jetpack is turned off once the takeoff effects exist, and the duration wait that
            // follows is the flight time before Jetpack_End.
            animator.SetBool("Jetpack", false);

            yield return new WaitForSeconds(duration);

            GameObject.Destroy(AoE.gameObject);
            animator.SetBool("Jetpack_End", true);

            yield return new WaitForSeconds(1);


            AoE = GameObject.Instantiate<Mechanicus.Dungeon.Vfxs.VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().jetpackAOE);
            AoE.GetComponent<Mechanicus.Dungeon.Vfxs.VFX>().Play();
            AoE.transform.position = node.transform.position; 
            
            GameObject.Destroy(trail);

            yield return new WaitForSeconds(1);

            animator.SetBool("Jetpack_End", false);

            yield return new WaitForSeconds(1);

            GameObject.Destroy(AoE.gameObject);
        }

        /// <summary>
        /// Looked up as "Jetpack", the same name as the other jetpack and phase-shift steps.
        /// </summary>
        public override List<string> GetNames()
        {
            List<string> list = new List<string>();
            list.Add("Jetpack");
            return list;
        }
    }
}

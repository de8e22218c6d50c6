using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Vfxs;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AnimationViewer
{
    /// <summary>
    /// Range attack: the shot animation is held for duration, its effect leaves the renderer point
    /// point_name when the animation event fires, then the end animation plays.
    /// </summary>
    public class AnimViewerEventRangeAttack : AnimViewerEvent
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
        public string point_name;
        [InspectorAttributes.NodeStyleGroup("Special",
            r: 1, g: 1, b: 0.7f)]
        public VFXContainer vfxPrefab;
        /// <summary>
        /// Where the shot lands, in the node's own space.
        /// </summary>
        [InspectorAttributes.NodeStyleGroup("Special",
            r: 1, g: 1, b: 0.7f)]
        public Vector3 target = new Vector3(0, 1, 6);

        protected VFXContainer vfx;

        public AnimViewerEventRangeAttack(string showName, string nameBegin, float duration, string nameEnd) : base(showName)
        {
            this.nameBegin = nameBegin;
            this.duration = duration;
            this.nameEnd = nameEnd;
        }

        public override IEnumerator PlayEvent(Node node, Animator animator)
        {
            bool fired = false;
            AnimViewerEventListener eventListener = animator.GetComponent<AnimViewerEventListener>();
            if (eventListener != null)
                eventListener.SetEvent(() => fired = true);

            animator.SetBool(nameBegin, true);

            // The shot waits for the animation event, but never longer than the held animation.
            float time = 0;
            while (!fired && time < duration)
            {
                time += Time.deltaTime;
                yield return null;
            }
            if (eventListener != null)
                eventListener.Clear();

            if (vfxPrefab != null)
            {
                vfx = Object.Instantiate(vfxPrefab);
                vfx.SetPosition(node.nodeRenderer.GetPoint(point_name), node.transform.TransformPoint(target));
                vfx.Play();
                yield return OnStartVFX();
            }

            yield return new WaitForSeconds(Mathf.Max(0, duration - time));

            animator.SetBool(nameBegin, false);
            animator.SetBool(nameEnd, true);
            yield return new WaitForSeconds(1f);
            animator.SetBool(nameEnd, false);
        }

        /// <summary>
        /// Runs once the shot is placed and playing; the plain shot needs nothing more.
        /// </summary>
        protected virtual IEnumerator OnStartVFX()
        {
            yield break;
        }

        public override List<string> GetNames()
        {
            List<string> list = new List<string>();
            list.Add(nameBegin);
            list.Add(nameEnd);
            return list;
        }
    }
}

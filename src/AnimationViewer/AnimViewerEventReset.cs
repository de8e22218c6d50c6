using Mechanicus.Dungeon.Entities;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace AnimationViewer
{
    /// <summary>
    /// Brings the character back to its default pose and place, then lets the entity queue its
    /// after-reset events.
    /// </summary>
    public class AnimViewerEventReset : AnimViewerEvent
    {
        public AnimViewerEventReset() : base("Reset")
        {
        }

        public override IEnumerator PlayEvent(Node node, Animator animator)
        {
            animator.Rebind();
            node.transform.localPosition = Vector3.zero;
            parent.OnAnimatorReset();
            yield break;
        }

        public override List<string> GetNames()
        {
            List<string> list = new List<string>();
            list.Add(showName);
            return list;
        }
    }
}

using Mechanicus.Dungeon.Entities;
using System.Collections;
using UnityEngine;

namespace AnimationViewer
{
    /// <summary>
    /// A simple animation that ends in death: the body is left lying one more second before the
    /// next event.
    /// </summary>
    public class AnimViewerEventSimpleDeath : AnimViewerEventSimple
    {
        public AnimViewerEventSimpleDeath(string showName, string name, float duration = 2f) : base(showName, name, duration)
        {
        }

        public override IEnumerator PlayEvent(Node node, Animator animator)
        {
            yield return base.PlayEvent(node, animator);
            yield return new WaitForSeconds(1f);
        }
    }
}

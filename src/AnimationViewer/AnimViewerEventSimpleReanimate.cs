using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using System.Collections;
using UnityEngine;

namespace AnimationViewer
{
    /// <summary>
    /// The animator is rebound before every event, so the character is first put down with Death
    /// and then stands up again with the reanimation.
    /// </summary>
    public class AnimViewerEventSimpleReanimate : AnimViewerEventSimple
    {
        public AnimViewerEventSimpleReanimate(string showName, string name, float duration = 2f) : base(showName, name, duration)
        {
        }

        public override IEnumerator PlayEvent(Node node, Animator animator)
        {
            animator.SetTrigger(NodeConfig.TRIGGER.Death.ToString());
            yield return new WaitForSeconds(1f);
            yield return base.PlayEvent(node, animator);
        }
    }
}

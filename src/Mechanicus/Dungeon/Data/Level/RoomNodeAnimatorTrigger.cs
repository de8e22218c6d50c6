/*
 * On Awake, fires the Animator trigger whose name is the chosen TRIGGER enum member's name; an
 * unassigned animator is skipped.
 */
using Mechanicus.Dungeon.Config;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Level
{
    public class RoomNodeAnimatorTrigger : MonoBehaviour
    {
        [SerializeField] private Animator refAnimator;
        [SerializeField] private NodeConfig.TRIGGER trigger;

        public void Awake()
        {
            if (refAnimator == null)
            {
                return;
            }

            refAnimator.SetTrigger(trigger.ToString());
        }
    }
}

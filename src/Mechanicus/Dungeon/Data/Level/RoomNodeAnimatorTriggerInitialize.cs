/*
 * Fires the Animator trigger named after the chosen TRIGGER member, but only when Initialize is
 * called through IInitializable rather than on Awake; the enum member name must match an Animator
 * parameter.
 */
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Dungeon.Config;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Level
{
    public class RoomNodeAnimatorTriggerInitialize : MonoBehaviour, IInitializable
    {
        [SerializeField] private Animator refAnimator;
        [SerializeField] private NodeConfig.TRIGGER trigger;

        public void Initialize()
        {
            if (refAnimator == null)
            {
                return;
            }

            refAnimator.SetTrigger(trigger.ToString());
        }
    }
}

/*
 * Ground trap area trigger that can fire repeatedly but not for a unit already standing on it, and
 * does not drive the necron activity UI. Two particle systems carry its effects: Initialize hides
 * both, Activate shows and plays the idle effect, Deactivate stops it, and TriggerTrap plays the
 * action effect. Triggering, activation and deactivation each return a task, and only the trigger
 * task is given this trap.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Data.Entities;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    public sealed class AreaTriggerGroundTrap : AreaTrigger<AreaTriggerGroundTrapData, AreaTriggerGroundTrapDataMb>
    {
        [SerializeField] private ParticleSystem vfxIdle;
        [SerializeField] private ParticleSystem vfxAction;

        protected override void Initialize()
        {
            vfxIdle.gameObject.SetActive(false);
            vfxAction.gameObject.SetActive(false);
        }

        protected override bool HasSomethingToTrigger()
        {
            return true;
        }

        protected override bool TriggerOnlyOnce()
        {
            return false;
        }

        /// <summary>
        /// Returning false means a unit already on the trap when it becomes active does not set it
        /// off.
        /// </summary>
        protected override bool TriggeredWhenAldreadyOnArea()
        {
            return false;
        }

        protected override ITaskIAreaTrigger Trigger()
        {
            return new TaskIAreaTriggerGroundTrapTrigger(this);
        }

        protected override ITaskINodeAwakable AwakableActivate()
        {
            return new TaskINodeAwakableGroundTrapActivate();
        }

        protected override ITaskINodeAwakable AwakableDeactivate()
        {
            return new TaskINodeAwakableGroundTrapDeactivate();
        }

        public void Activate()
        {
            vfxIdle.gameObject.SetActive(true);
            vfxIdle.Play();
        }

        public void Deactivate()
        {
            // Stops emitting on the idle effect and its children but leaves existing particles to
            // fade; the object stays active.
            vfxIdle.Stop(true, ParticleSystemStopBehavior.StopEmitting);
        }

        public void TriggerTrap()
        {
            vfxAction.gameObject.SetActive(true);
            vfxAction.Play();
        }

        protected override bool ActiveNecronActivityUI()
        {
            return false;
        }
    }

    public class AreaTriggerGroundTrapData : AreaTriggerData<AreaTriggerGroundTrapDataMb>
    {
        public override void Setup(AreaTriggerGroundTrapDataMb data)
        {
            base.Setup(data);
        }

        /// <summary>
        /// Only checks both records have the trap type; there is no trap-specific state to copy.
        /// </summary>
        protected override void Inject(AreaTriggerData<AreaTriggerGroundTrapDataMb> oldObj,
            AreaTriggerData<AreaTriggerGroundTrapDataMb> newObj)
        {
            AreaTriggerGroundTrapData oldData = oldObj as AreaTriggerGroundTrapData;

            if (oldData == null)
            {
                return;
            }

            AreaTriggerGroundTrapData newData = newObj as AreaTriggerGroundTrapData;

            if (newData == null)
            {
                return;
            }
        }
    }
}

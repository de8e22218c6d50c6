/*
 * Two abstract task bases, one for executing a skill and one for preparing it, that find the
 * servoskull attached to the skill's equipment and expose it to subclasses through three fields.
 * The execute base fills the fields only after its base Execute has finished. The prepare base
 * fills them in its parameterised constructor and again whenever Refresh runs. The parameterless
 * constructors leave all three fields null until one of those paths runs.
 */
using System.Collections;
using I2.Loc;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public abstract class TaskSkillServoskullExecute : TaskINodeSkillableSkillExecute
    {
        /// <summary>
        /// Holds the same object as nodeServoskull, typed as INodeHacker for callers that only need
        /// that interface.
        /// </summary>
        protected INodeHacker servoskull;
        protected IEquipment equipmentServoskull;
        protected NodeServoskull nodeServoskull;

        protected TaskSkillServoskullExecute()
        {
        }

        protected TaskSkillServoskullExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
            // Subclasses that yield this Execute can read the servoskull fields only after it
            // returns, not before.
            SetServoSkull();
        }

        private void SetServoSkull()
        {
            equipmentServoskull = skill.GetEquipment();
            // Precondition: the skill's equipment must carry EquipmentBehaviourServoskullData,
            // whose Servoskull is the node used by the task.
            nodeServoskull = equipmentServoskull.GetData<EquipmentBehaviourServoskullData>().Servoskull;
            servoskull = nodeServoskull;
        }
    }

    public abstract class TaskSkillServoskullPrepare : TaskINodeSkillableSkillPrepare
    {
        protected INodeHacker servoskull;
        protected IEquipment equipmentServoskull;
        protected NodeServoskull nodeServoskull;

        protected TaskSkillServoskullPrepare()
        {
        }

        protected TaskSkillServoskullPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
            // Filling the fields at construction lets subclass code use them before any coroutine
            // runs.
            SetServoSkull();
        }

        /// <summary>
        /// Re-reads the servoskull from the skill's current equipment and yields nothing, so it
        /// completes in a single step.
        /// </summary>
        protected virtual IEnumerator Refresh()
        {
            SetServoSkull();
            yield break;
        }

        private void SetServoSkull()
        {
            equipmentServoskull = skill.GetEquipment();
            nodeServoskull = equipmentServoskull.GetData<EquipmentBehaviourServoskullData>().Servoskull;
            servoskull = nodeServoskull;
        }
    }
}

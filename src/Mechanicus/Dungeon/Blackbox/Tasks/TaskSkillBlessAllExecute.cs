/*
 * Runs a skill whose effect resets machine spirits, as a blackbox coroutine. After the base
 * execute step it queues an interact animation and a generic buff VFX on the caster. It then gives
 * each of the caster's equipments that has a machine spirit behaviour a reset effect, waits, and
 * finally runs the skill end task.
 */
using System.Collections;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillBlessAllExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillBlessAllExecute()
        {
        }

        public TaskSkillBlessAllExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            // anim interract
            AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.Interract));

            // vfx
            AppendStep(new StepVFXPlay<Vfxs.VFX>(ZenveVik.AssetLibrary.AssetLibrary.Get<VFXLibrary>().genericBuffAdded, item.GetCenterPosition()));

            // reset machine spirit
            foreach (IEquipment equipment in item.GetEquipments().Gets())
            {
                // Equipment without a machine spirit behaviour returns null here and is skipped,
                // so only equipment that has one gets a reset effect.
                var machineSpirit = equipment.Get<Data.Equipments.EquipmentBehaviourMachineSpirit>();
                if (machineSpirit != null)
                {
                    Apply(new Blackbox.GameEffects.GameEffectEquipmentBehaviourMachineSpiritReset(equipment, machineSpirit));
                }
            }
            // Appended once after the loop, so the one-unit wait happens however many equipments
            // were reset, including none.
            AppendStep(new StepWait(1));

            // end
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }
    }
}

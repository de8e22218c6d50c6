/*
 * Skill that changes the node's first base attack instead of attacking. Execute edits that
 * attack's use counters and cooldown, queues a buff effect and a skills UI refresh, runs the base
 * execution, then runs the skill-end task.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks {
    public class TaskSkillRapidFireExecute : TaskINodeSkillableSkillExecute {

        public TaskSkillRapidFireExecute() : base() { }

        public TaskSkillRapidFireExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) {
        }

        public override IEnumerator Execute() {
            var baseAttack = item.GetFirstSkillBaseAttack();

            // Lowers each of the three use counters by one and sets cooldown to zero.
            baseAttack.GetData().nbUseInTurn--;
            baseAttack.GetData().nbUse--;
            baseAttack.GetData().nbUseTotal--;
            baseAttack.GetData().cooldown = 0;

            // The equipment's default data has its in-turn count lowered as well.
            baseAttack.GetEquipment().GetDefaultData().nbUseInTurn--;

            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, item.GetCenterPosition()));
            AppendStep(new StepUISkillsRefresh(item as INodeControllable));

            yield return base.Execute();

            // Skill end runs only after the base execution's steps.
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }

    }
}

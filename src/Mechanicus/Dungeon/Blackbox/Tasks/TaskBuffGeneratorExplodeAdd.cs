/*
 * Triggers a generator explosion when the buff is added. For a NodeGenerator it runs
 * TaskSkillGeneratorExplodeExecute with the generator's skill tagged LIVING_METAL_RANDOM and waits
 * on it through yield return. Any other buffable node ends at once.
 */
using System.Collections;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskBuffGeneratorExplodeAdd : TaskBuff<BuffGeneratorExplode>
    {
        public TaskBuffGeneratorExplodeAdd()
        {
        }

        public override IEnumerator Execute()
        {
            NodeGenerator nodeGenerator = nodeBuffable as NodeGenerator;
            if (nodeGenerator == null)
            {
                yield break;
            }
            
            yield return Execute(new TaskSkillGeneratorExplodeExecute(nodeGenerator, ((ISkillable)nodeGenerator).GetSkills().Get(SkillBehaviourTag.TAG.LIVING_METAL_RANDOM)));
        }
    }
}

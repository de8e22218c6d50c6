/*
 * Executes the Refractor Field Generator skill and then ends it, with a change to how buffs are
 * applied: each shield buff from the skill is strengthened by the user's enhanced refractor shield
 * buffs before it is added.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillRefractorFieldGeneratorExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillRefractorFieldGeneratorExecute()
        {
        }

        public TaskSkillRefractorFieldGeneratorExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        public override IEnumerator Execute()
        {
            yield return base.Execute();

            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }

        protected override IEnumerator ApplyBuffs()
        {
            var nodeBuffable = item as INodeBuffable;
            // A user that cannot hold buffs gets none.
            if (nodeBuffable == null)
            {
                yield break;
            }

            // Example: two BuffEnhancedRefractorShield buffs of strength 2 and 3 sum to 5, so a
            // BuffShield with shieldAmount 10 is added as 15.
            int strengthIncrease = 0;
            foreach (BuffEnhancedRefractorShield buffEnhancedRefractorShield in nodeBuffable.GetBuffs().Gets<BuffEnhancedRefractorShield>())
            {
                strengthIncrease += buffEnhancedRefractorShield.strength;
            }

            var skillOwnerBuffable = skill.Get<SkillBehaviourOwnerBuffable>();
            if (skillOwnerBuffable != null)
            {
                foreach (Buff buff in skillOwnerBuffable.buffs)
                {
                    Buff buffToAdd = buff;
                    var buffShield = buff as BuffShield;
                    if (buffShield != null)
                    {
                        // The increase goes onto the object returned by Clone rather than onto the
                        // skill's own buff entry; buffs that are not BuffShield are added
                        // unchanged.
                        buffShield = (BuffShield)buffShield.Clone();
                        buffShield.shieldAmount += strengthIncrease;
                        buffToAdd = buffShield;

                    }

                    yield return Execute(new TaskINodeBuffableAdd(nodeBuffable, buffToAdd));
                }
            }
        }
    }
}

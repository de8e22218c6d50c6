/*
 * Collects tactical points from the chosen target for the caster, capped at a random amount taken
 * from the skill. Each researcher value adds one random roll to the total. That sum is capped by
 * the count available for this caster and target, and TaskINodeTacticalPointCollect then performs
 * the collection.
 */
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Timelines;
using Sirenix.Utilities;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillStudyOfPainExecute : TaskINodeSkillableSkillExecute
    {
        private TargetTacticalPointCollectableInfo targetCollectableInfo;

        public TaskSkillStudyOfPainExecute() { }
        public TaskSkillStudyOfPainExecute(INodeSkillable nodeSkillable, ISkill skill, TargetTacticalPointCollectableInfo targetCollectableInfo) : base(nodeSkillable, skill)
        {
            this.targetCollectableInfo = targetCollectableInfo;
        }
        
        public override System.Collections.IEnumerator Execute()
        {
            yield return base.Execute();
            
            var bhvTarget = skill.Get<SkillBehaviourTarget>();
            var pointsToCollect = 0;
            ((ITargetResearcher)bhvTarget.GetDefaultInfo()).GetValues().ForEach(v => { pointsToCollect += v.GetValue().GetRandom(); });
            
            var nbTacticalPoint = SearchINodeTacticalPointCollectableConstraints.GetTacticalPointCollectable(item as INodeHacker, targetCollectableInfo.GetTarget());

            // With 5 rolled and 4 available, 4 points are collected. With 5 rolled and 7
            // available, 5 points are collected.
            nbTacticalPoint = Mathf.Min(nbTacticalPoint, pointsToCollect);
            
            var hacker = item as INodeHacker;
			// A caster that isn't a hacker ends the task before any sound plays or any points are
			// collected.
			if (hacker == null)
				yield break;

            SoundLibrary.attached.SafePlayOneShotAttached(SkillSoundExtension.GetUseSound(skill.GetRefSkill()));
            yield return this.Execute(new TaskINodeTacticalPointCollect(targetCollectableInfo.GetTarget(), hacker, nbTacticalPoint));
        }
    }
}

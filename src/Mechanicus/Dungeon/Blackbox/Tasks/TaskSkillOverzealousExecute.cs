using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// TaskSkillOverzealousExecute.
    /// </summary>
    public class TaskSkillOverzealousExecute : TaskINodeSkillableSkillCanticleSelectExecute
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Mechanicus.Dungeon.Blackbox.Tasks.TaskSkillOverzealousExecute"/> class.
        /// </summary>
        public TaskSkillOverzealousExecute()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="TaskSkillOverzealousExecute"/> class.
        /// </summary>
        /// <param name="nodeSkillable">Node skillable.</param>
        /// <param name="skill">Skill.</param>
        public TaskSkillOverzealousExecute(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }

        /// <summary>
        /// Execute this instance.
        /// </summary>
        public override IEnumerator Execute()
        {
            // The canticle list is set from DungeonManager before the base execute runs, since the
            // base selection works from it.
            SetCanticles(DungeonManager.canticles);
            yield return base.Execute();
        }
    }
}

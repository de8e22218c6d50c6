using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Timelines;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    /// <summary>
    /// TaskSkillOverzealousPrepare.
    /// </summary>
    public class TaskSkillOverzealousPrepare : TaskINodeSkillableSkillPrepare
    {
        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="Mechanicus.Dungeon.Blackbox.Tasks.TaskSkillOverzealousPrepare"/> class.
        /// </summary>
        public TaskSkillOverzealousPrepare()
        {
        }

        /// <summary>
        /// Initializes a new instance of the
        /// <see cref="TaskSkillOverzealousPrepare"/> class.
        /// </summary>
        /// <param name="nodeSkillable">Node skillable.</param>
        /// <param name="skill">Skill.</param>
        public TaskSkillOverzealousPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill)
        {
        }
    }
}

/*
 * Prepare stage of the praetorian jump skill. It declares no members beyond two forwarding
 * constructors, so all of its behavior comes from TaskINodeSkillableSkillPrepare.
 */
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillPraetorianJumpPrepare : TaskINodeSkillableSkillPrepare
    {
        public TaskSkillPraetorianJumpPrepare(){}
        public TaskSkillPraetorianJumpPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill){}
    }
}

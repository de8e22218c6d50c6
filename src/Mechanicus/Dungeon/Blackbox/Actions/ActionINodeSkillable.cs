/*
 * Base action that holds an INodeSkillable for subclasses. The constructor is protected and both
 * overrides are empty, so subclasses such as ActionINodeSkillableUse supply the effects and steps.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.Inputs; using ZenveVik.Utils;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeSkillable : Action
    {
        protected readonly INodeSkillable nodeSkillable;
        
        protected ActionINodeSkillable(INodeSkillable nodeSkillable)
        {
            this.nodeSkillable = nodeSkillable;
        }

        public override void ManageGameEffects()
        {
            
        }

        public override void ManageSteps()
        {

        }
    }
}

/*
 * Records a skill use on a skillable node. It applies GameEffectISkillUse with the given counters
 * and queues a step that switches input to InputContextNone.
 */
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.Inputs; using ZenveVik.Utils;

namespace Mechanicus.Dungeon.Blackbox.Actions
{
    public class ActionINodeSkillableUse : ActionINodeSkillable
    {
        private readonly ISkill skill;
        /// <summary>
        /// A float, unlike the two integer counters; all three are passed to GameEffectISkillUse as
        /// given.
        /// </summary>
        private float nbUse;
        private int nbUseInTurn;
        private int nbUseTotal;
        
        public ActionINodeSkillableUse(INodeSkillable nodeSkillable, ISkill skill,
        float nbUse, int nbUseInTurn, int nbUseTotal) : base(nodeSkillable)
        {
            this.skill = skill;
            this.nbUse = nbUse;
            this.nbUseInTurn = nbUseInTurn;
            this.nbUseTotal = nbUseTotal;

        }

        public override void ManageGameEffects()
        {
            Apply(new GameEffectISkillUse(skill, nbUse, nbUseInTurn, nbUseTotal));
        }

        public override void ManageSteps()
        {
            // Queues the input-context change as this action's only step.
            AppendStep(new StepInputContext<InputContextNone>(0));
        }
    }
}

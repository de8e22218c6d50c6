/*
 * Lets a hacker unit choose an interactive object to disable. Initialize runs a target search with
 * the unit's target researcher and keeps only objects that are active and can be disabled.
 * Activate subscribes to interactive hover and select input. Hovering a candidate shows a hover
 * highlight, and selecting one runs the execute task and then the skill end task. Deactivate
 * unsubscribes and clears any remaining hover.
 */
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using ZenveVik.Inputs;
using Mechanicus.Dungeon.Input;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillXenoTechPrepare : TaskINodeSkillableSkillPrepare, ITaskInitializable
    {
        /// <summary>
        /// Candidates left after filtering; hover and select accept only objects found here.
        /// </summary>
        List<TargetInteractiveInfo> targetsInRange;
        TargetInteractiveSearch search;
        /// <summary>
        /// Object currently showing the hover highlight, or null.
        /// </summary>
        INodeInteractive currentTarget;

        public TaskSkillXenoTechPrepare() : base() { }
        public TaskSkillXenoTechPrepare(INodeSkillable nodeSkillable, ISkill skill) : base(nodeSkillable, skill) { }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
        }

        IEnumerator ITaskInitializable.Initialize()
        {
            targetsInRange = new List<TargetInteractiveInfo>();
            INodeHacker nodeHacker = item as INodeHacker;
            search = new TargetInteractiveSearch(item, nodeHacker.GetTargetResearcher());
            // Searches with false as its argument; the results are read right after.
            search.SearchTarget(false);
            targetsInRange = search.GetTargets();
            // Objects that are inactive or can't be disabled are dropped, so they never get a
            // hover highlight or accept selection.
            targetsInRange.RemoveAll(info => !info.GetTarget().IsActive() || !info.GetTarget().CanDisable());
            yield break;
        }

        public override void Activate()
        {
            base.Activate();
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeInteractive>().OnHovered += OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeInteractive>().OnSelected += OnSelected;
        }

        public override void Deactivate()
        {
            base.Deactivate();
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeInteractive>().OnHovered -= OnHovered;
            InputManager.Get<InputContextControlSkill, InputInterpreterINodeInteractive>().OnSelected -= OnSelected;

            if (currentTarget != null)
            {
                AppendStep(new StepHUDINodeUnHover(currentTarget));
            }
        }

        void OnHovered(INodeInteractive obj)
        {
            // The old highlight is removed only when the cursor moves to a different object or to
            // none.
            if (currentTarget != null && obj != currentTarget)
            {
                AppendStep(new StepHUDINodeUnHover(currentTarget));
                currentTarget = null;
            }

            // An object outside the candidate list gets no highlight and leaves currentTarget
            // null.
            if (obj != null && targetsInRange.Exists(info => info.GetTarget() == obj))
            {
                currentTarget = obj;
                AppendStep(new StepHUDINodeHover(currentTarget));
            }
        }

        void OnSelected(INodeInteractive obj)
        {
            // Selecting anything else is ignored without an error step.
            if (obj != null && targetsInRange.Exists(info => info.GetTarget() == obj))
            {
                StartBlackboxRoutine(Selected(obj));
            }
        }

        /// <summary>
        /// The end task runs only after the execute task finishes.
        /// </summary>
        IEnumerator Selected(INodeInteractive obj)
        {
            yield return Execute(new TaskSkillXenoTechExecute(item, skill, obj));
            yield return Execute(new TaskINodeSkillableSkillEnd(item, skill));
        }
    }
}

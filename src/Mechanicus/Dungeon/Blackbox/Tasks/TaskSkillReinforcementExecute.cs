/*
 * Runs a reinforcement skill that deploys one troop that is neither in the battle nor dead. With
 * no such troop, it adds an error step and ends the skill. Otherwise it sets up a free deployment
 * limited to one unit on any node of the 1x1 grid. When a controllable caster acts on a
 * controllable turn entity, the new unit takes that entity's initiative. After the hacking
 * animation and VFX, the deployment runs and the caster's skill and control UI are shown again.
 * The base execute runs only if a unit was actually deployed, before the skill ends.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.AssetLibrary;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using Sirenix.Utilities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillReinforcementExecute : TaskINodeSkillableSkillExecute
    {
        private INodeDestroyable target;

        public TaskSkillReinforcementExecute()
        {
        }

        public TaskSkillReinforcementExecute(INodeSkillable nodeSkillable, ISkill skill, INodeDestroyable target)
            : base(nodeSkillable, skill)
        {
            this.target = target;
        }

        private IEnumerable<INodePlayable> GetPlayables()
        {
            // The troop list is copied into a new sequence, so calling ToList on it produces a
            // snapshot taken when Execute starts.
            foreach (INodePlayable troopsNotInBattleNotDead in DungeonManager.GetTroopsNotInBattleNotDead())
            {
                yield return troopsNotInBattleNotDead;
            }
        }

        public override IEnumerator Execute()
        {
            List<INodePlayable> list = GetPlayables().ToList();
            if (list.Count == 0)
            {
                AddStepError();
                yield return Execute(new TaskINodeSkillableSkillEnd(base.item, skill));
                yield break;
            }
            List<INodePlayable> spawned = null;
            int? overrideInitiative = null;
            // The initiative is overridden only when both the caster is controllable and the
            // current turn entity is a TurnEntityControllable; otherwise the deploy task keeps its
            // own initiative.
            if (base.item is INodeControllable)
            {
                if (BattleManager.TurnManager.GetCurrentTurnEntity() is TurnEntityControllable turnEntityControllable)
                {
                    overrideInitiative = ((ITurnEntity)turnEntityControllable).GetInitiative();
                }
            }
            // Every node of the 1x1 grid is offered as a deployment spot, with free deployment and
            // a limit of one unit. The OnEnd callback stores the deployed list in spawned, which
            // is read after the task finishes.
            TaskBattleDeployMechanicusEntities task = new TaskBattleDeployMechanicusEntities(list, true).OverrideAvailableGridNodes(BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNodes()
                .ToHashSet()).SetFreeDeployment().SetLimitDeployment(1)
                .SetOnEnd(delegate (List<INodePlayable> b)
                {
                    spawned = b;
                });
            if (overrideInitiative.HasValue)
            {
                task.SetOverrideInitiative(overrideInitiative.Value);
            }
            AppendStep(new StepINodeAnimateStateFactory(base.item, NodeConfig.TRIGGER.Hacking));
            AppendStep(new StepWait(1.2f));
            AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().prayerUsed, base.item.GetCenterPosition()));
            yield return Execute(task);
            // The skill and control UI are shown again for a controllable caster whether or not
            // deployment placed a unit.
            if (base.item is INodeControllable nodeControllable)
            {
                AppendStep(new StepUISkillsShow(nodeControllable));
                AppendStep(new StepUIControlShow());
            }
            // When deployment ends with no unit placed, the skill ends without running
            // base.Execute.
            if (spawned == null || spawned.Count == 0)
            {
                yield return Execute(new TaskINodeSkillableSkillEnd(base.item, skill));
                yield break;
            }
            // Unlike the other skill tasks, base.Execute runs here, after the work of the skill
            // and just before it ends.
            yield return base.Execute();
            yield return Execute(new TaskINodeSkillableSkillEnd(base.item, skill));
        }
    }
}

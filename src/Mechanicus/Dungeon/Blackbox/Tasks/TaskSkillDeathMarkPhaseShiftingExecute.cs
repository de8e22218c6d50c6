/*
 * Moves the death mark unit away from its enemies and then sets up overwatch. Candidate
 * destinations are walkable nodes on the unit's grid that lie outside every active, living enemy's
 * outline and are 8 to 16 units from the unit's center. One candidate is picked at random for the
 * phase-shift sequence: HUD text, vanish animation, teleport action, state refresh, teleport step,
 * camera move and reappear animation. With no candidates the move is skipped. Either way it then
 * runs the overwatch task with the unit's overwatch skill and cleans the unit's trigger events.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillDeathMarkPhaseShiftingExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillDeathMarkPhaseShiftingExecute()
        { }

        public TaskSkillDeathMarkPhaseShiftingExecute(INodeSkillable nodeSkillable, ISkill skill) : base(
            nodeSkillable, skill)
        { }
        
        public override IEnumerator Execute()
        {
            // Collects the nodes covered by enemy outlines, so no destination lands on or inside
            // an enemy.
            HashSet<GridNode> outlines = new HashSet<GridNode>();
            
            IList<INodeDestroyable> enemies = SearchINodeDestroyableFactory.GetAllEnemyActiveAlive(item as INodeDestroyable);

            foreach (INodeDestroyable e in enemies)
            {
                outlines.UnionWith(e.GetOutlineGridNodes());
            }

            List<GridNode> nodes = new List<GridNode>();
            foreach (GridNode node in BattleManager.GridManager.GetGrid((item as INodeControllable).GetGrid()).GetNodes()
                         .Where(p => p.Walkable))
            {
                if (outlines.Contains(node))
                {
                    continue;
                }

                float distance = Vector3.Distance(item.GetCenterPosition(), node.Position);

                // Both bounds are inclusive, so a node 12 units away is kept, while one 7.9 or
                // 16.1 units away is dropped.
                if (8 <= distance && distance <= 16)
                {
                    nodes.Add(node);
                }
            }

            if (nodes.Count > 0)
            {
                // Random.Range with integer arguments excludes the upper bound, so the index falls
                // between 0 and Count - 1.
                GridNode selected = nodes[Random.Range(0, nodes.Count)];

                AppendStep(new StepWait(1.4f));
                AppendStep(new StepHUDINodeTextInfoShow(item, 0.7f).SetLine1(I2.Loc.ScriptLocalization.HUD.DeathmarkEscape, Color.white));
                AppendStep(new StepWait(0.5f));
                AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.PhaseShift));
                AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit));
                AppendStep(new StepNodeNecronsPhaseShifting(item.Get(), 0.4f, 0));
                AppendStep(new StepWait(0.4f));

                // The teleport action is added before the state refresh task runs. The visible
                // teleport step is appended only after that task.
                AddAction(new Blackbox.Actions.ActionINodeTeleport(item, selected.Position));

                yield return Execute(new TaskNodeRefreshState(item.Get()));


                AppendStep(new StepINodeTeleport(item.Get(), selected.Position));
                AppendStep(new StepCameraCenter(BattleManager.engine3D.containerCamera, item.GetCenterPosition(), 2));
                AppendStep(new StepNodeNecronsPhaseShifting(item.Get(), 0.4f, 1));
                AppendStep(new StepWait(0.4f));
                AppendStep(new StepINodeAnimateStateFactory(item, NodeConfig.TRIGGER.PhaseShift_End));
                AppendStep(new StepWaitForNodeEvent(item.Get(), NodeConfig.EVENT.Attack_Hit_End));
            }

            // Runs whether or not a destination was found.
            yield return Execute(new TaskSkillDeathMarkOverwatchExecute(item, item.GetSkills().Get(SkillBehaviourTag.TAG.OVERWATCH)));
            
            AppendStep(new StepNodeCleanTriggerEvents(item.Get()));
        }
    }
}

/*
 * Moves a servoskull along a precomputed path and then attaches it to an optional follow node,
 * applying effects to that node. Execute queues a move-began action, one move action per path
 * point after the start and a move-ended action, then waits for the timeline to drain. It then
 * sets the follow with CustomBehaviour as a callback and refreshes the controlling unit.
 * CustomBehaviour runs RevealLife and then Collect, which read components that Execute cached.
 */
using System.Collections;
using System.Linq;
using ZenveVik.AssetLibrary;
using ZenveVik.PathFinding;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillServoskullMoveOrTargetExecute : TaskSkillServoskullExecute
    {
        private GridPath gridPath;
        /// <summary>
        /// Node to attach to once the move ends; null when a bare cell was chosen, and then the
        /// lookups below stay null.
        /// </summary>
        private Node follow;

        private INodeDestroyable nodeDestroyable;
        private INodeTacticalPointCollectable nodeCollectable;
        private INodeBuffable itemNodeBuffable;

        public TaskSkillServoskullMoveOrTargetExecute() : base() { }

        public TaskSkillServoskullMoveOrTargetExecute(INodeSkillable nodeSkillable, ISkill skill, GridPath gridPath, Node follow) : base(nodeSkillable, skill)
        {
            this.gridPath = gridPath;
            this.follow = follow;
        }

        public override IEnumerator Execute()
        {
            // Cached here so CustomBehaviour, which runs later as a callback, can read them; with
            // no follow node both lookups are null and RevealLife and Collect do nothing.
            itemNodeBuffable = item as INodeBuffable;
            nodeDestroyable = follow != null ? follow.GetComponent<INodeDestroyable>() : null;
            nodeCollectable = follow != null ? follow.GetComponent<INodeTacticalPointCollectable>() : null;

            yield return base.Execute();
            yield return new CustomWaitForNextFrame();

            // World height before moving; it is added to each path point's y so the flight stays
            // at this height above the path's level.
            float offsetY = servoskull.Get().transform.position.y;

            // Animation Move BEGAN
            AddAction(new ActionINodeSkillableMoveBeganFactory(servoskull));
            // The move must not start until the servoskull no longer reports following anything.
            yield return new WaitUntil(() => { return !nodeServoskull.IsFollow(); });

            foreach (Vector3 pos in gridPath.GetVectorPath())
            {
                // The first point is the start cell, so any point equal to it gets no move action.
                if (pos == gridPath.GetVectorPath().First())
                {
                    continue;
                }

                Vector3 target = pos;
                target.y += offsetY;

                AddAction(new ActionINodeSkillableMoveFactory(servoskull, target, servoskull.GetAttributes().GetValue<AttributeMovementSpeed>()));
            }

            // Animation Move ENDED
            AddAction(new ActionINodeSkillableMoveEndedFactory(servoskull));
            yield return WaitUntilTimelineEmpty.Default;


            // CustomBehaviour is passed rather than run here, so the reveal and collect happen
            // through the follow-set task.
            yield return Execute(new TaskNodeServoskullFollowSet(nodeServoskull, follow, CustomBehaviour));
            yield return Execute(new TaskNodeRefreshState(servoskull.GetINodeControllable().Get(), true, false));
            yield return new CustomWaitForNextFrame();
        }

        private IEnumerator CustomBehaviour()
        {
            // Reveal Life.
            yield return RevealLife();

            // Collect Cognition.
            yield return Collect();
        }

        private IEnumerator RevealLife()
        {
            if (nodeDestroyable != null && nodeDestroyable.IsNecron())
            {
                AppendStep(new StepVFXPlay<VFX>(AssetLibrary.Get<VFXLibrary>().genericBuffAdded, nodeDestroyable.GetCenterPosition()));
                // The VFX plays for any Necron target; the reveal action is added only while it is
                // not dead.
                if (nodeDestroyable.NotDead())
                {
                    AddAction(new ActionINodeDestroyableRevealLife(nodeDestroyable, false));
                }
            }

            yield break;
        }

        private IEnumerator Collect()
        {
            if (nodeCollectable == null || !nodeCollectable.CanBeCollected())
            {
                yield break;
            }

            int nbCognition = 1;
            // Without the extract buff one point is taken, with it all of the node's points; the
            // clamp then caps it at free capacity: 3 points, extract buff, 2 empty gives 2.
            if (itemNodeBuffable != null && itemNodeBuffable.GetBuffs().Get<BuffServoskullExtract>() != null)
            {
                nbCognition = nodeCollectable.GetTacticalPoint();
            }

            nbCognition = Mathf.Clamp(nbCognition, 0, SearchNodePlayerConstraints.GetEmptyCognition());
            if (nbCognition == 0)
            {
                yield break;
            }

            yield return Execute(new TaskINodeTacticalPointCollect(nodeCollectable, nodeServoskull, nbCognition));
        }
    }
}

/*
 * Picks where the death mark unit sets up overwatch after its skill runs, then hands that point to
 * the overwatch activation task. It finds the nearest active, living enemy by straight-line
 * distance and computes a grid path from that enemy to the unit. It then builds a circle whose
 * radius is the maximum area range of the unit's synaptic disintegrator skill. From the unit's end
 * of the path it keeps the path node nearest the enemy while the nodes stay in that circle. With
 * no enemy it watches Vector3.zero, and with no path or an empty path it watches the enemy's
 * center.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;
using Sirenix.Utilities;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
    public class TaskSkillDeathMarkOverwatchExecute : TaskINodeSkillableSkillExecute
    {
        public TaskSkillDeathMarkOverwatchExecute()
        { }

        public TaskSkillDeathMarkOverwatchExecute(INodeSkillable nodeSkillable, ISkill skill) : base(
            nodeSkillable, skill)
        { }

        public override IEnumerator Execute()
        {
            yield return base.Execute();
            
            // Waits until the timeline is empty, so the search below runs only after the base
            // steps queued above have drained.
            yield return WaitUntilTimelineEmpty.Default;
            
            NodeNecronDeathMark deathMark = item.Get().GetComponent<NodeNecronDeathMark>();

            IList<INodeDestroyable> enemies =
                SearchINodeDestroyableFactory.GetAllEnemyActiveAlive(item as INodeDestroyable);
            INodeDestroyable nearestEnemy = null;
            // Starting at float.MaxValue makes the first enemy the nearest. The strict comparison
            // keeps the earlier enemy in list order on a tie.
            float minDistance = float.MaxValue;
            
            foreach (INodeDestroyable e in enemies)
            {
                float distance = Vector3.Distance(item.Position, e.Position);
                if (distance < minDistance)
                {
                    minDistance = distance;
                    nearestEnemy = e;
                }
            }

            // Only an empty enemy list leaves nearestEnemy null.
            if (nearestEnemy == null)
            {
                yield return Overwatch(deathMark, Vector3.zero);
                yield break;
            }
            // The path runs from the enemy's node to the unit's node. The enemy is passed as the
            // mover, so the path is computed for the enemy rather than for the unit.
            GridPath path = GridPath.CalculatePath(nearestEnemy as INodeMovable,nearestEnemy.GridNode.GetGrid(), nearestEnemy.GridNode, item.GridNode);
            if (path == null)
            {
                yield return Overwatch(deathMark, nearestEnemy.GetCenterPosition());
                yield break;
            }

            // Drops the final node of the path, which is at the unit's end.
            path.RemoveLast();
            List<GridNode> pathList = path.GetPath();
            
            if (pathList == null || pathList.Count == 0)
            {
                yield return Overwatch(deathMark, nearestEnemy.GetCenterPosition());
                yield break;
            }
           
            ISkill shootSkill = deathMark.data.skills.Get(SkillBehaviourTag.TAG.SYNAPTIC_DISINTEGRATOR);
            
            // Works on an instantiated copy of the skill, so setting its area range below leaves
            // the unit's own shoot skill as it was.
            Skill copiedSkill = Object.Instantiate(shootSkill.GetRefSkill());
            
            SkillBehaviourTargetInfo info = copiedSkill.GetBehaviours().FilterCast<SkillBehaviourTarget>().First()
                .GetDefaultInfo();
            
            info.Initialize(shootSkill.Get<SkillBehaviourTarget>());
            
            AreaRangeCircle areaRangeCircle = new AreaRangeCircle();
            
            // The circle spans from zero to the skill's raw maximum range. For example, a raw
            // range of 2 to 6 gives a circle covering 0 to 6.
            areaRangeCircle.SetRange(new ValueRangeFloat(0, info.GetAreaRange().GetRawRange().Max));
            // The callback ignores its argument and always returns the circle's own raw range.
            areaRangeCircle.Initialize(v => areaRangeCircle.GetRawRange());
            
            info.SetAreaRange(areaRangeCircle);
            
            TargetDestroyableSearch search = new TargetDestroyableSearch(item, info);   
            search.SetOrigin(item.Position);
            search.SearchTarget(true);
            
            HashSet<GridNode> nodes = search.GetNodes();
            
            GridNode selected = path.GetLast();
            // Walks from the unit's end toward the enemy and stops at the first node outside the
            // search area. For example, with a path A, B, C where only B and C are in range,
            // selected ends as B.
            for (int i = pathList.Count - 1; i >= 0; i--)
            {
                if (nodes.Contains(pathList[i]) == false)
                {
                    break;
                }

                selected = pathList[i];
            }

            if (selected == null)
            {
                selected = nearestEnemy.GridNode;
            }

            yield return Overwatch(deathMark, selected.Position);
        }

        /// <summary>
        /// Shows the overwatch HUD line over the death mark for one second, then runs the
        /// activation task at the given position.
        /// </summary>
        private IEnumerator Overwatch(NodeNecronDeathMark deathMark, Vector3 position)
        {
            AppendStep(new StepHUDINodeTextInfoShow(deathMark, 1f).SetLine1(I2.Loc.ScriptLocalization.HUD.DeathmarkOverwatch, Color.white));
            yield return Execute(new TaskNodeNecronDeathMarkOverwatchActive(deathMark, position));
        }
    }
}

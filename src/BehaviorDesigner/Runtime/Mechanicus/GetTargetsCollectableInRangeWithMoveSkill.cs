/*
 * Pairs each reachable standing tile with the collectable tactical points the skill could hit from
 * there. GetSearchInfos runs a walkable BFS bounded by movementRangeMax. It keeps every tile the
 * caster may stand on, each with a smoothed path from the caster's node. GetTargetActions then
 * searches from each tile and emits one move-plus-skill action per collectable found. Casters that
 * are not hackers yield no actions.
 */
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategoryAttribute("Mechanicus/Targets/WithMove")]
    public class GetTargetsCollectableInRangeWithMoveSkill : GetTargetsWithMove
    {
        protected override void GetSearchInfos()
        {
            BFSGridNode bfsGridNode = new BFSGridNode(nodeSkillable.GridNode, nodeSkillable.GetSize(),
                true);
            // movementRangeMax already includes nodeSize, so it is used as the BFS
            // distance directly.
            bfsGridNode.distance = movementRangeMax;
            bfsGridNode.returnStart = true;
            bfsGridNode.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
            bfsGridNode.Calculate();
            // No walk-back is needed, because the BFS bound already limits every tile to movement
            // range.
            foreach (var data in bfsGridNode.GetNodesData())
            {    
                if(SearchNodeConstraints.CanGoOnGridNode(nodeSkillable, data.node) == false)
                    continue;

                SearchInfo searchInfo = new SearchInfo(data, data);
                searchInfo.path = new GridPath(data, nodeSkillable.GridNode);
                searchInfo.path.ApplyModifiers(nodeMoveable.GetSeeker());
                searchInfos.Add(searchInfo);
            }
        }

        protected override void GetTargetActions()
        {
            INodeHacker nodeHacker = nodeSkillable as INodeHacker;
            if (nodeHacker != null)
            {
                TargetTacticalPointCollectableSearch targetSearch = new TargetTacticalPointCollectableSearch(nodeHacker, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
                // One search object is reused; origin and look-at are reset each pass before
                // searching.
                foreach (SearchInfo searchInfo in searchInfos)
                {
                    if (searchInfo.path == null)
                        continue;
                    // LookAt and destination are the same node here, so the search faces its own
                    // origin tile.
                    targetSearch.SetLookAt(searchInfo.LookAt.node.Position);
                    targetSearch.SetOrigin(searchInfo.destination.node);
                    targetSearch.SearchTarget(false);
                    foreach (TargetTacticalPointCollectableInfo targetDestroyableInfo in targetSearch.GetTargets())
                    {
                        TargetAction targetAction = new TargetAction(skill, targetDestroyableInfo);
                        targetAction.AddMove(searchInfo.path, searchInfo.destination);
                        targetActions.Add(targetAction);
                    }
                }
            }
        }
    }
}

/*
 * Expands an earlier chosen action into every tile from which the skill reaches that same target.
 * An all-around BFS of the caster's size runs from the target's node. Its radius is the max area
 * range of the skill's default info. Walkable tiles the caster may stand on are kept, and the
 * search restricted to that target runs from each.
 */
using BehaviorDesigner.Runtime.Tasks;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;
using ZenveVik.PathFinding;
using ZenveVik.Utils.BFS;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategoryAttribute("Mechanicus/Targets/InRange")]
    public class GetTargetsInRangeSkillAllTiles : GetTargetsInRange
    {
        public SharedTargetAction sharedTargetAction;
        public bool checkGridNode;

        protected override void GetTargetActions()
        {
            // Without a prior action nothing is added, so the update fails.
            if (sharedTargetAction.Value == null)
                return;
            INodeDestroyable target = sharedTargetAction.Value.TargetDestroyableInfo.GetTarget();
            BFSGridNode bfs = new BFSGridNode(target.GridNode, nodeSkillable.GetSize(), true);
            bfs.algorithm = BFSGridNode.ALGO.ALLAROUND;
            bfs.distance = skill.Get<SkillBehaviourTarget>().GetDefaultInfo().GetAreaRange().GetRange().Max;
            bfs.Calculate();
            TargetDestroyableSearch targetSearch = new TargetDestroyableSearch(nodeSkillable, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
            foreach (BFSData<GridNode> bfsData in bfs.GetNodesData())
            {
                if (bfsData.node.Walkable == false)
                    continue;
                if (SearchNodeConstraints.CanGoOnGridNode(nodeSkillable, bfsData.node) == false)
                    continue;
                // Only-target, origin and look-at are set again for each tile on the one reused
                // search object.
                targetSearch.SetOnlyTarget(target);
                targetSearch.SetOrigin(bfsData.node);
                targetSearch.SetLookAt(target.GetCenterPosition());
                targetSearch.SearchTarget(false);
                foreach (TargetDestroyableInfo targetDestroyableInfo in targetSearch.GetTargets())
                {
                    TargetAction targetAction = new TargetAction(skill, targetDestroyableInfo);
                    // The move carries only the destination tile and a null path.
                    targetAction.AddMove(null, bfsData);
                    targetActions.Add(targetAction);
                }
            }
        }
    }
}

/*
 * Builds scarab-trap target actions that include a move. A breadth-first search over walkable grid
 * nodes finds every cell the node can reach within its movement range. The trap search is then
 * rerun from each reachable cell, and that cell's path is attached to every target found. OnStart
 * caches the move skill, the movable view of the node and the range, then clears the buffers.
 * OnUpdate fills searchInfos before building actions, because the second step reads the first.
 * Subclasses override both steps to change how destinations are picked.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using BehaviorDesigner.Runtime;
using UnityEngine;
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.PathFinding;
using ZenveVik.Utils.BFS;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategory("Mechanicus/Targets/WithMove")]
    public class GetTargetsScarabsTrapWithMove : ConditionalINodeSkillable
    {
        public SharedListTargetAction sharedTargetActions;
        
        /// <summary>
        /// Only tested for null here: without a move skill the movement range is 0.
        /// </summary>
        protected ISkill skillMove;
        protected float movementRangeMax;
        protected INodeMovable nodeMovable;

        protected List<TargetAction> targetActions = new List<TargetAction>();
        protected List<SearchInfo> searchInfos = new List<SearchInfo>();

        public override void OnStart()
        {
            base.OnStart();
            this.skillMove = this.nodeSkillable.GetSkills()
                .GetSkillMove();
            this.nodeMovable = nodeSkillable as INodeMovable;
            sharedTargetActions.Value.Clear();
            targetActions.Clear();
            searchInfos.Clear();
            // Must run after skillMove is assigned above, since the range depends on it.
            movementRangeMax = GetMovementRangeMax();
        }

        private float GetMovementRangeMax()
        {
            if (skillMove == null)
            {
                return 0f;
            }
            // Negative attribute values clamp to 0, so -2 becomes 0 while 3 stays 3.
            return Mathf.Max(0f, nodeSkillable.GetAttributes().GetValue<AttributeMovementRangeMax>(null)) * 1f;
        }

        public override TaskStatus OnUpdate()
        {
            // Order matters: GetTargetActions iterates the searchInfos that this call fills.
            GetSearchInfos();
            GetTargetActions();

            if (targetActions.Count == 0)
            {
                return TaskStatus.Failure;
            }

            sharedTargetActions.SetValue(targetActions);
            return TaskStatus.Success;
        }
        protected virtual void GetSearchInfos()
        {
            // Starts at the node's own cell and accounts for its size. distance caps how far the
            // search spreads, and returnStart keeps the start cell in the results so staying in
            // place is also tried.
            BFSGridNode BfsGridNode = new BFSGridNode(this.nodeSkillable.GridNode, this.nodeSkillable.GetSize(), true)
            {
                distance = new float?(this.movementRangeMax * 1f),
                returnStart = true
            };
            BfsGridNode.AddConstraint(BFSGridNodeUtils.ConstraintWalkable);
            BfsGridNode.Calculate();
            foreach (BFSData<GridNode> destination in BfsGridNode.GetNodesData())
            {
                // Destination and look-at are the same cell here.
                SearchInfo searchInfo = new SearchInfo(destination, destination)
                {
                    path = new GridPath(destination, this.nodeSkillable.GridNode)
                };
                // Smoothing uses the node's seeker, so the owning node must also be an
                // INodeMovable; nodeMovable is that cast from OnStart.
                searchInfo.path.ApplyModifiers(this.nodeMovable.GetSeeker());
                this.searchInfos.Add(searchInfo);
            }
        }

        protected virtual void GetTargetActions()
        {
            // One search object is reused for every destination, with look-at and origin reset
            // before each search.
            TargetNodeScarabsTrapInfoSearch targetNodeScarabsTrapInfoSearch =
                new TargetNodeScarabsTrapInfoSearch(this.nodeSkillable,
                    new TargetResearcherScarabsTrap(1.5f));
            foreach (SearchInfo searchInfo in this.searchInfos)
            {
                // Entries without a path produce no actions.
                if (searchInfo.path == null)
                {
                    continue;
                }
                targetNodeScarabsTrapInfoSearch.SetLookAt(searchInfo.LookAt.node.Position);
                targetNodeScarabsTrapInfoSearch.SetOrigin(searchInfo.destination.node);
                targetNodeScarabsTrapInfoSearch.SearchTarget(false);
                foreach (TargetNodeScarabsTrapInfo targetNodeScarabsTrapInfo in
                    targetNodeScarabsTrapInfoSearch.GetTargets())
                {
                    TargetAction targetAction = new TargetAction(targetNodeScarabsTrapInfo);
                    // Every target found from a cell gets that cell's path. A trap reachable from
                    // three cells therefore yields three separate actions.
                    targetAction.AddMove(searchInfo.path,
                        searchInfo.destination);
                    targetActions.Add(targetAction);
                }
            }
        }

        /// <summary>
        /// Record for one destination: the reachable cell, the cell the search faces, the path from
        /// the node, and optionally a preselected trap target.
        /// </summary>
        protected class SearchInfo
        {
            public GridPath path;

            public readonly BFSData<GridNode> destination;

            public readonly BFSData<GridNode> LookAt;

            /// <summary>
            /// Left null by this class; the subclass sets it when it assigns one trap to each
            /// destination.
            /// </summary>
            public TargetNodeScarabsTrapInfo targetScarabsTrapInfo;

            public SearchInfo(BFSData<GridNode> destination,
                BFSData<GridNode> lookAt)
            {
                this.destination = destination;
                this.LookAt = lookAt;
            }
        }
    }
}

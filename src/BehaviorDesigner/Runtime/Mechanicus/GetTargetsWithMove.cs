/*
 * Base for target conditions that consider moving first. OnStart caches the move skill, converts
 * the movement-range attribute to world distance and resets searchInfos. OnUpdate then has
 * subclasses build SearchInfo entries (reachable tiles with paths) and turns them into actions. It
 * trims the actions to the aggro target and publishes them, failing on an empty result.
 */
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;
using ZenveVik.PathFinding;
using ZenveVik.Utils.BFS;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Mechanicus
{
    [TaskCategoryAttribute("Mechanicus")]
    public abstract class GetTargetsWithMove : GetTargets
    {
        /// <summary>
        /// destination is where the action moves to, and LookAt is the point the target search
        /// faces. path may stay null; entries without one produce no action.
        /// </summary>
        protected class SearchInfo
        {
            public GridPath path;
            public readonly BFSData<GridNode> destination;
            public readonly BFSData<GridNode> LookAt;
            public TargetDestroyableInfo targetDestroyableInfo; 
            
            public SearchInfo(BFSData<GridNode> destination, BFSData<GridNode> lookAt)
            {
                this.destination = destination;
                LookAt = lookAt;
            }
        }
        
        protected ISkill skillMove;
        
        protected float movementRangeMax;
        
        protected List<SearchInfo> searchInfos = new List<SearchInfo>();
        
        protected INodeMovable nodeMoveable;
        
        protected abstract void GetSearchInfos();
        

        public override void OnStart()
        {
            base.OnStart();
            skillMove = nodeSkillable.GetSkills().GetSkillMove();
            movementRangeMax = GetMovementRangeMax();
            searchInfos.Clear();
            // nodeMoveable is null for casters that are not INodeMovable.
            nodeMoveable = nodeSkillable as INodeMovable;
        }
        
        /// <summary>
        /// Example: attribute 3 gives 3 × nodeSize, a negative value gives 0, and a caster with no
        /// move skill gets 0 whatever the attribute.
        /// </summary>
        private float GetMovementRangeMax()
        {
            if (skillMove == null)
                return 0;
            return Mathf.Max(0, nodeSkillable.GetAttributes().GetValue<AttributeMovementRangeMax>()) * GridNode.nodeSize;
        }

        public override TaskStatus OnUpdate()
        {
            GetSearchInfos();
            
            GetTargetActions();
            
            CheckTargetActions();
            
            Debug($"TargetActions: {targetActions.Count}");
            
            if (targetActions.Count == 0)
                return TaskStatus.Failure;
            
            sharedTargetActions.SetValue(targetActions);
            return TaskStatus.Success;
        }

        /// <summary>
        /// For each entry with a path, the default-info search runs from its destination, facing
        /// LookAt's position. Every target found becomes a skill action carrying that path and
        /// destination.
        /// </summary>
        protected virtual void GetTargetActions()
        {
            TargetDestroyableSearch targetSearch = new TargetDestroyableSearch(nodeSkillable, skill.Get<SkillBehaviourTarget>().GetDefaultInfo());
            foreach (SearchInfo searchInfo in searchInfos)
            {
                if (searchInfo.path == null)
                    continue;
                targetSearch.SetLookAt(searchInfo.LookAt.node.Position);
                targetSearch.SetOrigin(searchInfo.destination.node);
                targetSearch.SearchTarget(false);
                foreach (TargetDestroyableInfo targetDestroyableInfo in targetSearch.GetTargets())
                {
                    TargetAction targetAction = new TargetAction(skill, targetDestroyableInfo);
                    targetAction.AddMove(searchInfo.path, searchInfo.destination);
                    targetActions.Add(targetAction);
                }
            }
        }
    }
}

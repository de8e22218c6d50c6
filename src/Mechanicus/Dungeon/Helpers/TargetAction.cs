/*
 * Describes one planned action. It holds a target list of one of three kinds (destroyables,
 * tactical-point collectables or scarab traps), plus an optional path and destination added with
 * AddMove. Each non-default constructor fills exactly one list, and the single-item forms wrap
 * their argument in a one-element list. The singular properties return the first entry or null,
 * and GetTarget resolves the target node from whichever list is set.
 */
using System;
using System.Collections.Generic;
using BehaviorDesigner.Runtime;
using ZenveVik.PathFinding;
using ZenveVik.Utils.BFS;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
    [Serializable]
    public class TargetAction
    {
        [ShowInInspector]
        public List<TargetDestroyableInfo> TargetInfos { get; private set; }
        
        [ShowInInspector]
        public List<TargetTacticalPointCollectableInfo> TargetCollectableInfos { get; private set; }

        [ShowInInspector]
        public List<TargetNodeScarabsTrapInfo> TargetScarabTrapInfos { get; private set; }

        [ShowInInspector]
        public GridPath Path { get; private set; }
        
        [ShowInInspector]
        public BFSData<GridNode> Destination { get; private set; }
        
        /// <summary>
        /// Null when the list is missing or empty, so callers need not check Count; the same rule
        /// applies to the two properties below.
        /// </summary>
        public TargetDestroyableInfo TargetDestroyableInfo
        {
            get
            {
                if (TargetInfos == null || TargetInfos.Count == 0)
                {
                    return null;
                }
                return TargetInfos[0];
            }
        }
        
        public TargetTacticalPointCollectableInfo TargetCollectableInfo
        {
            get
            {
                if (TargetCollectableInfos == null || TargetCollectableInfos.Count == 0)
                {
                    return null;
                }
                return TargetCollectableInfos[0];
            }
        }
        
        public TargetNodeScarabsTrapInfo TargetNodeScarabsTrapInfo
        {
            get
            {
                if (TargetScarabTrapInfos == null || TargetScarabTrapInfos.Count == 0)
                {
                    return null;
                }
                return TargetScarabTrapInfos[0];
            }
        }

        public TargetAction()
        {
        }

        /// <summary>
        /// Chains to the list constructor with a one-element list.
        /// </summary>
        public TargetAction(TargetNodeScarabsTrapInfo targetNodeScarabsTrapInfo)
            : this(new List<TargetNodeScarabsTrapInfo>{targetNodeScarabsTrapInfo})
        {
            
        }

        public TargetAction([NotNull] ISkill skill, TargetDestroyableInfo targetDestroyableInfo)
            : this(skill, new List<TargetDestroyableInfo> {targetDestroyableInfo})
        {

        }

        public TargetAction([NotNull] ISkill skill, List<TargetDestroyableInfo> targetInfos)
        {
            // The list reference is stored as given, so later changes to the caller's list show up
            // here.
            TargetInfos = targetInfos;
        }

        public TargetAction([NotNull] ISkill skill, TargetTacticalPointCollectableInfo targetCollectableInfo)
            : this(skill, new List<TargetTacticalPointCollectableInfo> {targetCollectableInfo})
        {

        }
        
        public TargetAction([NotNull] ISkill skill, List<TargetTacticalPointCollectableInfo> targetCollectableInfos)
        {
            TargetCollectableInfos = targetCollectableInfos;
        }

        public TargetAction([NotNull] List<TargetNodeScarabsTrapInfo> targetInfos)
        {
            TargetScarabTrapInfos = targetInfos;
        }

        /// <summary>
        /// Replaces any path and destination set earlier.
        /// </summary>
        public void AddMove(GridPath path, BFSData<GridNode> destination)
        {
            Path = path;
            Destination = destination;
        }

        /// <summary>
        /// Checks the lists in a fixed order, and the first non-null list decides. For example, if
        /// TargetInfos is an empty list, the result is null without looking at the other lists. The
        /// default constructor leaves all three lists null, which also gives null.
        /// </summary>
        public INode GetTarget()
        {
            if (TargetInfos != null)
            {
                return TargetDestroyableInfo?.GetTarget();   
            }
            
            if (TargetCollectableInfos != null)
            {
                return TargetCollectableInfo?.GetTarget();   
            }

            if (TargetScarabTrapInfos != null)
            {
                return TargetNodeScarabsTrapInfo?.GetTarget();
            }
                
            return null;
        }
    }
}

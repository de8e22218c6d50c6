/*
 * Generic target search. Candidates supplied by a subclass pass through constraints, exclusions,
 * faction relation, area range, a researcher veto and a raycast field-of-view test. They end up as
 * accepted infos or as unavailable records that carry a reason. Subclasses choose the candidates,
 * the source's look-from points and which points on a target count. Origin and look-at start at
 * the source's node and can be changed before SearchTarget runs. Results are read back through
 * GetTargets, GetUnavailableTargets and, after a node search, GetNodes. Each search clears the
 * previous lists and reuses shared scratch buffers.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using ZenveVik;
using ZenveVik.Engine3D;
using ZenveVik.PathFinding;
using ZenveVik.Utils;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using static Mechanicus.Dungeon.Entities.Faction;
using JetBrains.Annotations;
using UnityEngine;
using Debug = UnityEngine.Debug;

namespace Mechanicus.Dungeon.Helpers
{
    public abstract class TargetSearch<T_SOURCE, T_TARGET, T_INFO>
        where T_SOURCE : class, INode, INodePlayer where T_TARGET : class, INode, INodePlayer
        where T_INFO : TargetInfo<T_SOURCE, T_TARGET>
    {
        /// <summary>
        /// Accepted targets of the last SearchTarget call; GetTargets hands out this same list, so
        /// the next search clears what callers hold.
        /// </summary>
        private List<T_INFO> targets = new List<T_INFO>();

        /// <summary>
        /// Targets rejected for a reported reason (melee aggro, range, researcher veto or blocked
        /// sight); candidates dropped by constraints, exclusion, owner or relation checks are not
        /// recorded here.
        /// </summary>
        private List<ITargetUnavailable<T_SOURCE, T_TARGET>>
            unavailableTargets = new List<ITargetUnavailable<T_SOURCE, T_TARGET>>();

        /// <summary>
        /// Targets skipped by every later search on this instance; entries are only ever added.
        /// </summary>
        private HashSet<T_TARGET> excludedTargets = new HashSet<T_TARGET>();

        /// <summary>
        /// Grid nodes covered by the area, filled only when SearchTarget is asked to search nodes,
        /// and replaced by a new set each time.
        /// </summary>
        private HashSet<GridNode> nodes = new HashSet<GridNode>();

        /// <summary>
        /// World point the search starts from; relative search offsets are added to it.
        /// </summary>
        private Vector3 origin;
        /// <summary>
        /// When null, the origin is used as one exact point instead of the source's search points,
        /// and node search falls back to the stored grid.
        /// </summary>
        private GridNode originNode;
        /// <summary>
        /// Point handed to the area shape along with the origin; it defaults to the origin itself.
        /// </summary>
        private Vector3 lookAt;

        private bool disableAggroMelee;
        public ITargetResearcher targetResearcher;
        private bool debug;

        /// <summary>
        /// Raycast layer mask built once in the constructor from the researcher's FOV level.
        /// </summary>
        private int layerMask;

        /// <summary>
        /// Grid kept by SetOriginNodeToNull so SearchNodes still has a grid after the origin node
        /// is cleared.
        /// </summary>
        private Grid grid;

        /// <summary>
        /// The researcher must be non-null because its FOV level is read here; if the source has no
        /// grid node, the origin stays at Vector3.zero and lookAt copies it.
        /// </summary>
        protected TargetSearch(T_SOURCE source, ITargetResearcher targetResearcher)
        {
            Source = source;

            this.targetResearcher = targetResearcher;

            SetOrigin(source);
            SetLookAt(origin);

            layerMask = Engine3DLayer.GetLayersMaskSuperiorOrEqual(targetResearcher.GetFovLevel());
        }

        public T_SOURCE Source { get; private set; }

        /// <summary>
        /// Takes the node's grid node as the origin node; the position is only updated when that
        /// node exists, so a null grid node leaves the previous origin point in place.
        /// </summary>
        public void SetOrigin(INode node)
        {
            originNode = node.GridNode;
            if (originNode != null)
                SetOrigin(originNode.Position);
        }

        public void SetOrigin(GridNode originNode)
        {
            this.originNode = originNode;
            if (originNode != null)
                SetOrigin(originNode.Position);
        }

        public void SetOrigin(Vector3 origin)
        {
            this.origin = origin;
        }

        /// <summary>
        /// Must be called while an origin node is set, since it reads that node's grid before
        /// clearing it.
        /// </summary>
        public void SetOriginNodeToNull()
        {
            grid = originNode.GetGrid();
            originNode = null;
        }

        public void SetLookAt(Vector3 lockAt)
        {
            this.lookAt = lockAt;
        }

        /// <summary>
        /// Once set, this instance no longer stops early for melee aggro and no longer removes
        /// outline nodes during node search.
        /// </summary>
        public void SetDisableAggroMelee()
        {
            disableAggroMelee = true;
        }

        public void SetDebug(bool debug)
        {
            this.debug = debug;
        }


        public void AddExcludedTarget(T_TARGET target)
        {
            excludedTargets.Add(target);
        }


        public void AddExcludedTargets(IEnumerable<T_TARGET> targets)
        {
            foreach (var target in targets)
            {
                AddExcludedTarget(target);
            }
        }


        /// <summary>
        /// The skill is found only when the researcher's payload is a SkillBehaviourTargetInfo; any
        /// other case yields null, which turns the melee aggro rule off.
        /// </summary>
        private Data.Skills.ISkill GetSkill()
        {
            if (targetResearcher == null)
                return null;

            var result = targetResearcher.Get() as Data.Skills.SkillBehaviourTargetInfo;
            if (result != null)
            {
                return result.GetSkill();
            }

            return null;
        }

        /// <summary>
        /// Chooses the offsets added to the origin: a single zero offset without an origin node,
        /// only the source's default search point when the researcher asks for it, otherwise every
        /// search point.
        /// </summary>
        private IEnumerable<Vector3> GetRelativeOriginSearchPositions()
        {
            if (originNode == null)
            {
                return GetOriginRelativeSearchPositions();
            }

            if (targetResearcher.SearchOnlyOnDefaultSearchPoint())
            {
                return GetDefaultRelativeOriginSearchPositions();
            }

            return GetAllRelativeOriginSearchPositions();
        }

        private IEnumerable<Vector3> GetOriginRelativeSearchPositions()
        {
            yield return Vector3.zero;
        }

        protected abstract IEnumerable<Vector3> GetDefaultRelativeOriginSearchPositions();

        protected abstract IEnumerable<Vector3> GetAllRelativeOriginSearchPositions();

        protected virtual bool AllowMovementWhenCover()
        {
            return targetResearcher.AllowMovementWhenCover();
        }

        /// <summary>
        /// Returns the controllables holding the source in melee, or null when the rule does not
        /// apply. That is the case when it is disabled, there is no origin node or skill, the skill
        /// ignores the rule, the source is not skillable, or nobody is in melee.
        /// </summary>
        private List<INodeControllable> IsInAggroMelee()
        {
            if (disableAggroMelee)
                return null;

            if (originNode == null)
                return null;

            var skill = GetSkill();
            if (skill == null)
                return null;

            if (!skill.UseAggroMeleeRule())
                return null;

            var sourceAsS = Source as INodeSkillable;
            if (sourceAsS == null)
                return null;

            var mas = SearchINodeControllableFactory.GetMeleeAggro(sourceAsS, originNode);
            if (mas.Count > 0)
            {
                return mas;
            }


            return null;
        }


        public void SearchTarget(bool searchNodes = false)
        {
            // Both result lists are cleared first, so the previous results are lost even when this
            // search stops early.
            targets.Clear();
            unavailableTargets.Clear();

            var agi = IsInAggroMelee();
            // Under melee aggro the search stops here. No target is accepted, only aggressors of
            // the target type are reported, and node search is skipped, so nodes keeps its last
            // contents.
            if (agi != null)
            {
                foreach (var node in agi)
                {
                    var target = node as T_TARGET;
                    if (target != null)
                    {
                        unavailableTargets.Add(new TargetUnavailableAggroInMelee<T_SOURCE, T_TARGET>(Source,
                            target, ActionErrorConfig.ERROR.IS_AGGRO_IN_MELEE));
                    }
                }

                return;
            }


            foreach (var target in GetSearchableElements())
            {
                // CONSTRAINT
                var constraints = targetResearcher.GetConstraints();
                if (constraints != null)
                {
                    // Every constraint is evaluated even after one fails; the target is dropped
                    // without a record when any of them returns false.
                    bool isValid = true;
                    constraints.ForEach(c => { isValid &= c.IsValid(target); });

                    if (!isValid)
                        continue;
                }

                // EXCLUDE
                if (excludedTargets.Contains(target))
                    continue;


                // AREA
                var area = targetResearcher.GetAreaRange();
                var range = area.GetRange();
                // The source is skipped as its own target unless the researcher allows targeting
                // the owner.
                if (!targetResearcher.CanTargetOwner() &&
                    target == Source)
                    continue;

                // The relation compares the source player's faction with the target player's; only
                // relations the researcher lists are kept.
                var relation = GetRelationType(target);
                if (!targetResearcher.GetTargetRelations().Contains(relation))
                    continue;


                // The target is in range as soon as any of its destination points lies in the area
                // seen from any origin offset, and both loops stop at the first match; with 3 hit
                // points and 2 search points, at most 6 pairs are tested.
                bool inRange = false;
                foreach (var targetPoint in GetDestinationSearchPoints(target))
                {
                    foreach (var sp in GetRelativeOriginSearchPositions())
                    {
                        if (area.InArea(this.origin + sp, lookAt, targetPoint, range))
                        {
                            inRange = true;
                            break;
                        }
                    }

                    if (inRange)
                        break;
                }

                if (!inRange)
                {
                    unavailableTargets.Add(
                        new TargetUnavailableOutOfRange<T_SOURCE, T_TARGET>(Source, target));
                    continue;
                }

                // CAN TARGET
                var cantTargetOwner = targetResearcher.CanTarget(target);
                if (cantTargetOwner != ActionErrorConfig.ERROR.NONE)
                {
                    unavailableTargets.Add(
                        new TargetUnavailableCantTarget<T_SOURCE, T_TARGET>(Source, target,
                            cantTargetOwner));
                    continue;
                }


                // Scratch list shared with ConstrainFov, cleared for each target.
                cachedInFovPoints.Clear();

                // GetSearchNodes yields only the origin, so InFov runs once per target.
                foreach (var startSearchPosition in GetSearchNodes(target))
                {
                    InFov(startSearchPosition, target, ref cachedInFovPoints);
                }


                // Each clear ray adds its target point, so a point seen from several origin
                // offsets counts several times; with a minimum of 2, one hit point visible from
                // two search points passes.
                if (cachedInFovPoints.Count >= GetFieldOfViewMinimumPoints())
                {
                    // Points are stored relative to the target's center, and the info is created
                    // with no search node.
                    for (int i = 0; i < cachedInFovPoints.Count; i++)
                    {
                        cachedInFovPoints[i] =
                            cachedInFovPoints[i] - target.GetCenterPosition();
                    }

                    var info = CreateInfo(null, target, cachedInFovPoints);

                    targets.Add(info);
                }
                else
                {
                    // Not enough clear sight: the first blocked ray found is reported with its
                    // start, hit and end; if no ray is blocked, the target is neither accepted nor
                    // reported.
                    bool canAdd = false;
                    foreach (var targetPoint in GetDestinationSearchPoints(target))
                    {
                        foreach (var sp in GetRelativeOriginSearchPositions())
                        {
                            var startSearchPosition =
                                this.origin + sp;

                            var endSearchPosition = targetPoint;

                            var checkHit = CheckHit(startSearchPosition, endSearchPosition, target);
                            if (checkHit != null)
                            {
                                unavailableTargets.Add(
                                    new TargetUnavailableNoLineOfSight<T_SOURCE,
                                        T_TARGET>(Source, target, startSearchPosition,
                                        checkHit.Value, endSearchPosition));
                                canAdd = true;

                                break;
                            }
                        }

                        if (canAdd)
                            break;
                    }
                }
            }

            // Search Nodes
            if (searchNodes)
            {
                // Runs after the target loop because node search also adds the node of every
                // accepted target.
                SearchNodes();
            }
        }

        /// <summary>
        /// World points on a target that range and sight are measured against.
        /// </summary>
        protected abstract IEnumerable<Vector3> GetDestinationSearchPoints(T_TARGET target);

        /// <summary>
        /// Offsets of a target's default hit point; the base yields none.
        /// </summary>
        protected virtual IEnumerable<Vector3> GetDefaultRelativePoint(T_TARGET target)
        {
            yield break;
        }


        private Faction.RELATION_TYPE GetRelationType(INodePlayer target)
        {
            return Source.GetPlayer().Faction.Compare(target.GetPlayer().Faction);
        }

        protected abstract IEnumerable<T_TARGET> GetSearchableElements();


        private IEnumerable<Vector3> GetSearchNodes(T_TARGET target)
        {
            yield return this.origin;
        }

        /// <summary>
        /// Rebuilds nodes as the area's nodes around each origin offset, filtered through
        /// ConstrainFov, plus each accepted target's node, minus the outline nodes removed by the
        /// melee aggro rule. It uses the origin node's grid and position when that node exists,
        /// otherwise the stored grid and the origin point.
        /// </summary>
        private void SearchNodes()
        {
            nodes = new HashSet<GridNode>();

            var area = targetResearcher.GetAreaRange();
            var range = area.GetRange();

            var grid = this.grid;
            var searchPosition = origin;

            if (originNode != null)
            {
                grid = originNode.GetGrid();
                searchPosition = originNode.Position;
            }


            foreach (var sp in GetRelativeOriginSearchPositions())
            {
                nodes.UnionWith(area.GetNodes(grid, searchPosition + sp, lookAt,
                    new List<Func<GridNode, bool>>() {ConstrainFov}, range));
            }


            foreach (var target in targets)
            {
                nodes.Add(target.GetTarget().GridNode);
            }


            ApplyAggroMeleeOnNodes();
        }


        /// <summary>
        /// Removes the source's outline nodes around the origin node under the same skill checks as
        /// IsInAggroMelee, without requiring anyone to be in melee.
        /// </summary>
        private void ApplyAggroMeleeOnNodes()
        {
            if (disableAggroMelee)
                return;

            var skill = GetSkill();
            if (skill == null)
                return;

            if (!skill.UseAggroMeleeRule())
                return;


            var sourceAsSkillable = Source as INodeSkillable;
            if (sourceAsSkillable == null)
                return;

            var gns = sourceAsSkillable.GetOutlineGridNodes(true, originNode);

            foreach (var gn in gns)
            {
                nodes.Remove(gn);
            }
        }

        /// <summary>
        /// Counts the node's vertices, raised 1.1 above the node, that have a clear ray from the
        /// origin, and returns true when fewer than the required minimum are visible; with a
        /// minimum of 2 and 1 visible vertex out of 4, it returns true. It clears the shared
        /// scratch list, so it must not run while SearchTarget is filling it.
        /// </summary>
        private bool ConstrainFov(GridNode node)
        {
            var count = 0;
            foreach (var relativeVertice in node.GetRelativeVertices())
            {
                var vertice = node.Position + relativeVertice;
                vertice.y += 1.1f;

                cachedInFovPoints.Clear();
                InFov(origin, null, vertice, ref cachedInFovPoints);
                if (cachedInFovPoints.Count > 0)
                    count++;
            }

            if (count < GetFieldOfViewMinimumPoints())
                return true;

            return false;
        }

        /// <summary>
        /// Tests every destination point of the target from the given start.
        /// </summary>
        private void InFov(Vector3 startSearchPosition, T_TARGET target,
            ref List<Vector3> fovPoints)
        {
            foreach (var targetPoint in GetDestinationSearchPoints(target))
            {
                InFov(startSearchPosition, target, targetPoint, ref fovPoints);
            }
        }


        /// <summary>
        /// For each origin offset, adds the target point once per clear ray; when the FOV level is
        /// NONE, no ray is cast and every offset counts as clear. A null target means no hit is
        /// skipped for being the target.
        /// </summary>
        private void InFov(Vector3 startSearchPosition, T_TARGET target, Vector3 targetPosition,
            ref List<Vector3> fovPoints)
        {
            foreach (var sp in GetRelativeOriginSearchPositions())
            {
                var startSearchPositionI = startSearchPosition + sp;
                if (targetResearcher.GetFovLevel() == EngineConfig.ENVIRONMENT.NONE)
                {
                    fovPoints.Add(targetPosition);
                    continue;
                }

                if (CheckHit(startSearchPositionI, targetPosition, target) == null)
                {
                    fovPoints.Add(targetPosition);
                }
            }
        }

        /// <summary>
        /// Preallocated raycast buffer; hits beyond its 30 slots are not reported.
        /// </summary>
        private RaycastHit[] fovHitResults = new RaycastHit[30];

        private List<Vector3> cachedInFovPoints = new List<Vector3>();

        /// <summary>
        /// Returns the nearest blocking hit on the segment from searchPosition to targetPosition,
        /// or null when the view is clear. Hits on node colliders are skipped when the node is
        /// dead, is a controllable whose relation the researcher ignores, or is the source or the
        /// target; any other collider blocks. The nearest hit is picked by distance because the
        /// non-allocating raycast does not sort its results.
        /// </summary>
        private RaycastHit? CheckHit(Vector3 searchPosition, Vector3 targetPosition, T_TARGET target)
        {
            RaycastHit? nearestHit = null;
            
            float originalDistance = Vector3.Distance(searchPosition, targetPosition);

            // The ray length equals the segment length, so colliders behind the target point do
            // not block.
            int fovHits = Physics.RaycastNonAlloc(searchPosition, (targetPosition - searchPosition),
                fovHitResults, originalDistance, layerMask);
            
            float nearestDistance = float.MaxValue;

            for (int i = 0; i < fovHits; i++)
            {
                var nodeRenderer = fovHitResults[i].transform.gameObject
                    .GetComponent<NodeRenderer3DCollider>();
                if (nodeRenderer != null)
                {
                    var nodeControllable =
                        nodeRenderer.GetNodeRenderer().GetComponent<INodeControllable>();

                    var nodeDestroyable = nodeRenderer.GetNodeRenderer()
                        .GetComponent<INodeDestroyable>();
                    if (SearchAllConstraints.Dead(nodeDestroyable))
                        continue;


                    if (nodeControllable != null &&
                        targetResearcher.IgnoreNodeControllableRelations() != null &&
                        targetResearcher.IgnoreNodeControllableRelations()
                            .Contains(GetRelationType(nodeControllable)))
                    {
                        continue;
                    }

                    if (Source != null &&
                        nodeRenderer.GetNodeRenderer().GetComponent<T_SOURCE>() == Source)
                        continue;

                    if (target != null &&
                        nodeRenderer.GetNodeRenderer().GetComponent<T_TARGET>() == target)
                        continue;
                }

                var fovDistance = Vector3.Distance(searchPosition, fovHitResults[i].point);

                if (fovDistance < nearestDistance)
                {
                    nearestDistance = fovDistance;
                    nearestHit = fovHitResults[i];
                }
            }

            return nearestHit;
        }


        [NotNull]
        public List<T_INFO> GetTargets()
        {
            return targets;
        }

        public List<ITargetUnavailable<T_SOURCE, T_TARGET>> GetUnavailableTargets()
        {
            return unavailableTargets;
        }

        public HashSet<GridNode> GetNodes()
        {
            return nodes;
        }

        public Vector3 GetOrigin()
        {
            return origin;
        }

        public Vector3 GetLookAt()
        {
            return lookAt;
        }


        protected abstract T_INFO CreateInfo(GridNode searchNode, T_TARGET target,
            List<Vector3> relativePoints);

        protected abstract int GetFieldOfViewMinimumPoints();


        /// <summary>
        /// Because of the Conditional attribute, calls to Log only take effect in builds that
        /// define DEBUG_BUILD.
        /// </summary>
        [Conditional("DEBUG_BUILD")]
        private void Log(object message)
        {
            if (!debug)
                return;
        }
    }


    /// <summary>
    /// Record for a target that holds the source in melee, created by SearchTarget with
    /// IS_AGGRO_IN_MELEE.
    /// </summary>
    public class TargetUnavailableAggroInMelee<T, U> : ITargetUnavailable<T, U> where T : class, INode, INodePlayer
        where U : class, INode, INodePlayer
    {
        public T Source { get; private set; }
        public U Target { get; private set; }

        public ActionErrorConfig.ERROR error;

        public TargetUnavailableAggroInMelee(T source, U target, ActionErrorConfig.ERROR error)
        {
            this.Source = source;
            this.Target = target;
            this.error = error;
        }
    }


    /// <summary>
    /// Record for an in-range target that the researcher vetoed, with the error it returned.
    /// </summary>
    public class TargetUnavailableCantTarget<T, U> : ITargetUnavailable<T, U>
        where T : class, INode, INodePlayer
        where U : class, INode, INodePlayer
    {
        public T Source { get; private set; }
        public U Target { get; private set; }

        public ActionErrorConfig.ERROR error;

        public TargetUnavailableCantTarget(T source, U target, ActionErrorConfig.ERROR error)
        {
            this.Source = source;
            this.Target = target;
            this.error = error;
        }
    }


    /// <summary>
    /// Record for a target whose line of sight is blocked, keeping the ray's start, the blocking
    /// hit and the end point.
    /// </summary>
    public class TargetUnavailableNoLineOfSight<T, U> : ITargetUnavailable<T, U>
        where T : class, INode, INodePlayer
        where U : class, INode, INodePlayer
    {
        public T Source { get; private set; }
        public U Target { get; private set; }

        public Vector3 startPosition;
        public RaycastHit hit;
        public Vector3 endPosition;

        public TargetUnavailableNoLineOfSight(T source, U target,
            Vector3 startPosition,
            RaycastHit hit, Vector3 endPosition)
        {
            this.Source = source;
            this.Target = target;

            this.startPosition = startPosition;
            this.hit = hit;
            this.endPosition = endPosition;
        }
    }
}

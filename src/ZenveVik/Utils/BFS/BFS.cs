/*
 * Finds the nodes reachable from a start node by breadth-first expansion, one ring of neighbours
 * per recursive step. Candidates are filtered by an optional step range, an optional path
 * distance, allow and exclude sets, and rejecting predicates. Calculate drives the run: it clears
 * all result state, optionally records the start, expands, and then lets a subclass attach extra
 * nodes to each found node. Each reached node gets a BFSData record holding its parent, step count
 * and accumulated horizontal distance, indexed by node for lookups. Subclasses supply Setup, which
 * runs from the base constructor, and the extra-node rule, and may override neighbour lookup and a
 * per-edge check.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Sirenix.Utilities;
using Debug = UnityEngine.Debug;

namespace ZenveVik.Utils.BFS
{
    public abstract class BFS<T> where T : class, IBFSNode<T>
    {
        public bool returnStart;

        /// <summary>
        /// Maximum number of expansion steps, where null means unlimited; with 2, only nodes one or
        /// two steps from Start are kept.
        /// </summary>
        public int? range;
        /// <summary>
        /// Maximum accumulated horizontal path length, compared with a 0.01 tolerance; null turns
        /// off distance tracking and leaves every totalDistance at 0.
        /// </summary>
        public float? distance;
        
        public HashSet<T> allowedNodes   = new HashSet<T>();  //when != 0, the node must be in this list to be selected
        public HashSet<T> exceptedNodes  = new HashSet<T>();  //nodes that won't be selected (even in additionnal nodes)
        /// <summary>
        /// Members skip the availability test and AdditionnalCheck, but they still obey range,
        /// distance and the already-found check.
        /// </summary>
        public HashSet<T> superNodes     = new HashSet<T>();  //the node will be selected in more than cases (like for stairs ej)

        public HashSet<System.Func<T, bool>> constraints = new HashSet<System.Func<T, bool>>(); //a node that return true (to these func) won't be selected

        /// <summary>
        /// Nodes found by expansion, without extra nodes; allResults also holds the extra nodes
        /// added in Calculate.
        /// </summary>
        protected HashSet<T> results = new HashSet<T>();
        protected HashSet<T> allResults = new HashSet<T>();

        protected HashSet<BFSData<T>> resultsData          = new HashSet<BFSData<T>>();
        /// <summary>
        /// Maps each node, extra nodes included, to its record; an extra node maps to the first
        /// record that claimed it.
        /// </summary>
        protected Dictionary<T, BFSData<T>> resultsDataByNode = new Dictionary<T, BFSData<T>>();
        /// <summary>
        /// Step depth of the level being expanded, incremented at the start of each GetAroundNodes
        /// call.
        /// </summary>
        protected int currentRange = 0;

        protected bool debug = false; 

        public T Start { get; private set; }

        protected BFS(T start)
        {
            this.Start = start;
            // Runs before the derived constructor body, so Setup cannot rely on values that body
            // assigns.
            Setup();
        }
        protected abstract void Setup();

        protected abstract IEnumerable<T> GetAdditionnalNodes(BFSData<T> data);
        
        public void SetDebug(bool value)
        {
            debug = value;
        }

        // Reset before new calcul
        protected void Reset()
        {
            // Clears the same set instances the getters hand out, so any references callers hold
            // are emptied too.
            results.Clear();
            allResults.Clear();
            resultsData.Clear();
            resultsDataByNode.Clear();

            currentRange = 0;
        }

        // Add constraint that can make some node unavailable
        public virtual void AddConstraint(System.Func<T, bool> constraint)
        {
            constraints.Add(constraint);
        }

        // Calculate accessible cells
        public void Calculate()
        {
            Reset();

            // An excluded start gives empty results.
            if (exceptedNodes.Contains(Start))
                return;

            // On commence par ajouter la case de base
            HashSet<T> currentSearchList = new HashSet<T>();
            currentSearchList.Add(Start);

            if (returnStart)
            {
                // Start is recorded with step 0 and distance 0, and it counts as a result only
                // when returnStart is set.
                AddNode(null, Start, 0, 0);
                results.Add(Start);
            }

            // Puis on récupère ses cases connectées
            GetAroundNodes(currentSearchList);



            // Afterward, we review the data obtained, if need to look around else things
            foreach (BFSData<T> resData in resultsData)
            {
                // Extra nodes already found by expansion are skipped; the rest are appended to
                // this record's node list.
                foreach (T e in GetAdditionnalNodes(resData))
                {
                    if (results.Contains(e))
                        continue;

                    resData.nodes.Add(e);
                    if (!resultsDataByNode.ContainsKey(e))
                        resultsDataByNode.Add(e, resData);
                }

                allResults.Add(resData.node);
                // The nodes list already starts with resData.node from the BFSData constructor, so
                // this adds the node together with its extras.
                allResults.AddRange(resData.nodes);
            }
        }

        // Add the cell in the results
        private void AddNode(T parent, T node, int range, float distance)
        {
            // When a node already has a record from another parent in the same level, the shorter
            // distance wins; on a tie, the later parent replaces the earlier one.
            BFSData<T> dataTemp = GetNodeData(node);

            if (dataTemp != null && dataTemp.node == node)
                if (dataTemp.totalDistance < distance)
                    return;

            if (dataTemp == null)
                dataTemp = new BFSData<T>(node);

            dataTemp.parent = parent;
            dataTemp.parentData = GetNodeData(parent);
            dataTemp.range = range;
            dataTemp.totalDistance = distance;

            // The record object is reused, so adding it to the set again keeps a single entry,
            // while the dictionary entry is replaced explicitly.
            resultsData.Add(dataTemp);
            resultsDataByNode.Remove(dataTemp.node);
            resultsDataByNode.Add(dataTemp.node, dataTemp);
        }

        private float GetDistance(T parent, T node)
        {
            UnityEngine.Vector3 position = node.GetPosition();
            // Heights are dropped so distances are measured on the horizontal plane.
            position.y = 0;

            if (parent == null)
            {
                UnityEngine.Vector3 posParent = Start.GetPosition();
                posParent.y = 0;

                return UnityEngine.Vector3.Distance(posParent, position);
            }
            else
            {
                BFSData<T> data = GetNodeData(parent);

                // A parent without a record is Start when returnStart is off, so the step length
                // is the straight distance from Start.
                if (data == null)
                {
                    UnityEngine.Vector3 posParent = Start.GetPosition();
                    posParent.y = 0;

                    return UnityEngine.Vector3.Distance(posParent, position);
                }

                var parentPosition = parent.GetPosition();
                parentPosition.y = 0;

                // For example, a parent at a total of 2.0 with a neighbour 1.0 away horizontally
                // gives 3.0.
                return data.totalDistance + UnityEngine.Vector3.Distance(parentPosition, position);
            }
        }

        // Recursive functions for get all accessible NodeScript
        private void GetAroundNodes(IEnumerable<T> nodes)
        {
            currentRange++;

            HashSet<T> nextSearchList = new HashSet<T>();

            foreach (T node in nodes)
            {
                HashSet<T> connectedNodes = this.GetConnectedNodes(node);

                foreach (T connectedNode in connectedNodes)
                {
                    float dist = 0;
                    
                    if (distance != null)
                        dist = GetDistance(node, connectedNode);
                    
                    if (connectedNode == Start)
                        continue;

                    // Since currentRange only grows, once it passes range every later neighbour is
                    // skipped and the recursion ends on an empty level.
                    if (range != null && currentRange > range)
                        continue;

                    if (distance != null && dist > distance + 0.01f)
                        continue;

                    // Nodes from earlier levels are skipped here, but nodes seen earlier in this
                    // level are not yet in results, so AddNode can compare their distances.
                    if (results.Contains(connectedNode))
                        continue;

	                if (!superNodes.Contains(connectedNode) && (!IsAvailable(connectedNode) || !AdditionnalCheck(node, connectedNode)))
		                continue;

	                nextSearchList.Add(connectedNode);
		            AddNode(node, connectedNode, currentRange, dist);
                }
            }

            // Results are added only after the whole level is processed, which keeps same-level
            // duplicates comparable.
            foreach (T tile in nextSearchList)
                results.Add(tile);

            if (nextSearchList.Count > 0) this.GetAroundNodes(nextSearchList); //if there are new accesible nodes, recursive function
        }

        protected virtual HashSet<T> GetConnectedNodes(T node)
        {
            return node.GetBFSConnectedNodes();
        }



        protected virtual bool AdditionnalCheck(T parent, T node)
        {
            return true;
        }

        // Check available for this last T
        private bool IsAvailable(T node)
        {
            // Rejection order is the exclude set, then the allow-list when it is non-empty, then
            // any constraint that returns true.
            if (exceptedNodes.Contains(node))
                return false;

            if (allowedNodes.Count > 0)
                if (!allowedNodes.Contains(node)) 
                    return false;

            var resConstraint = true;
            foreach (var constraint in constraints)
            {
                if (!constraint(node)) 
                    continue;
                    
                resConstraint = false;
                break;
            }

            if (!resConstraint)
                return false;

            return true;
        }

        // Getter
        public HashSet<T> GetNodes()
        {
            return results;
        }

        public HashSet<T> GetAllNodes()
        {
            return allResults;
        }

        public HashSet<BFSData<T>> GetNodesData()
        {
            return resultsData;
        }

        public BFSData<T> GetNodeData(T node)
        {
            // Null gives null, and nodes that were never reached also give null.
            if (node == null) 
                return null;

            resultsDataByNode.TryGetValue(node, out var res);

            return res;
        }
        
        /// <summary>
        /// Calls compile away unless DEBUG_BUILD is defined, and they print only after
        /// SetDebug(true).
        /// </summary>
        [Conditional("DEBUG_BUILD")]
        private void Log(object message)
        {
            if (!debug) return;
            Debug.Log(message);
        }
    }
}

/*
 * Serializable state shared by platform data types. Contained nodes are tracked only by GUID and
 * resolved back to Node objects each time GetNodes is enumerated. Injection carries the
 * non-serialized gridNodes list over from the previous instance before handing off to the subclass
 * hook.
 */
namespace Mechanicus.Dungeon.Entities
{
    using ZenveVik.PathFinding;
    using ZenveVik.Utils;
    using Mechanicus.Data.Entities;
    using Mechanicus.Dungeon.Helpers;
    using Mechanicus.Saves;
    using Sirenix.OdinInspector;
    using System;
    using System.Collections.Generic;
    using UnityEngine;

    [Serializable]
    public abstract class PlatformData<DATA_MB> : ISavedInjectable where DATA_MB : PlatformDataMb
    {
        public Vector3 Position;
        public Vector3 relativeBoundsCentroidPosition;
        public List<Vector3> gridNodeCoordinates;
        [NonSerialized, ShowInInspector] public List<GridNode> gridNodes;
        [SerializeField, HideInInspector] private HashSet<Guid> nodesGuid;
        public List<int> autoExecuteAtFullTurns;
        public bool autoExecuteWhenEnterRoom;

        public virtual void Setup(DATA_MB data)
        {
            gridNodes = new List<GridNode>();
            nodesGuid = new HashSet<Guid>();
            // Assigns the same list reference as the DATA_MB, not a copy.
            autoExecuteAtFullTurns = data.autoExecuteAtFullTurns;
            autoExecuteWhenEnterRoom = data.autoExecuteWhenEnterRoom;
        }

        public virtual void Init()
        {
        }

        public void Add(Node node)
        {
            // Adds are dropped until Setup has created the set, and a GUID already present is not
            // added twice.
            if (nodesGuid == null)
                return;
            this.nodesGuid.Add(node.UniqueId.GetGuid());
        }

        public void Remove(Node node)
        {
            if (nodesGuid == null)
                return;
            this.nodesGuid.Remove(node.UniqueId.GetGuid());
        }

        public IEnumerable<Node> GetNodes()
        {
            foreach (var guid in nodesGuid)
            {
                // Resolved lazily, and GUIDs that no longer resolve to a node are skipped rather
                // than returned as null.
                var node = SearchNodeFactory.GetNode(guid);
                if (node != null)
                    yield return node;
            }
        }

        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            if (!(oldObj is PlatformData<DATA_MB> oldData))
                return;
            if (!(newObj is PlatformData<DATA_MB> newData))
                return;
            // gridNodes is NonSerialized, so without this copy the loaded object would lose it.
            newData.gridNodes = oldData.gridNodes;
            Inject(oldData, newData);
        }

        protected abstract void Inject(PlatformData<DATA_MB> oldData, PlatformData<DATA_MB> newData);
    }
}

/*
 * Marks an area where units can be spawned, on a GameObject that must carry a Node. Prepare caches
 * that Node and registers the spawn in Search.IAreaSpawns, and OnDestroy removes it again. The
 * IAreaSpawn members read their values from an AreaSpawnData object, while position comes from the
 * Node's data. For saving, GetData yields two objects in a fixed order and Inject uses the same
 * indices to swap in the loaded ones. Grid nodes and outline info are not serialized, so the
 * loaded data takes them over from the object it replaces.
 */
using System;
using System.Collections.Generic;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using JetBrains.Annotations;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [RequireComponent(typeof(Node))]
    public class AreaSpawn : SerializedMonoBehaviour, IPreparable, IInitializable, IAreaSpawn, INodeSaveable, ISaveable
    {
        /// <summary>
        /// Stays null until Prepare runs; Position and saving both depend on it.
        /// </summary>
        Node node;

        [DisableInEditorMode]
        public AreaSpawnData data = new();

        #region IPreparable

        void IPreparable.Prepare()
        {
            node = GetComponent<Node>();
            Search.IAreaSpawns.Add(this);
        }

        void OnDestroy()
        {
            // Unregisters so Search no longer lists a destroyed spawn.
            Search.IAreaSpawns.Remove(this);
        }

        #endregion

        #region IInitializable

        void IInitializable.Initialize()
        {
            data.Init();
        }

        #endregion

        #region IAreaSpawn

        GameObject IAreaSpawn.GetGameObject()
        {
            return gameObject;
        }

        List<Vector3> IAreaSpawn.GetCoordinates()
        {
            return data.gridNodeCoordinates;
        }

        List<GridNode> IAreaSpawn.GetGridNodes()
        {
            return data.gridNodes;
        }

        Vector3 IAreaSpawn.Position
        {
            // Reads and writes the Node's saved position, not the base position recorded at setup.
            get => node.data.GetPosition();
            set => node.data.SetPosition(value);
        }

        Vector3 IAreaSpawn.BasePosition => data.basePosition;

        AreaSpawnInfo IAreaSpawn.GetInfo()
        {
            return data.info;
        }

        bool IAreaSpawn.IsForReinforcement()
        {
            return data.forReinforcement;
        }

        #endregion

        #region INodeSaveable

        IEntity INodeSaveable.GetEntity()
        {
            // No entity or save tasks: this object's state is saved only through
            // ISaveable.GetData.
            return null;
        }

        ITaskSaveData INodeSaveable.GetSaveTask()
        {
            return null;
        }

        ITaskInjectData INodeSaveable.GetInjectTask()
        {
            return null;
        }

        ITaskLoadData INodeSaveable.GetLoadTask()
        {
            return null;
        }

        ITaskLoadData INodeSaveable.GetLoadTaskPostAScan()
        {
            return null;
        }

        #endregion

        #region ISaveable

        IEnumerable<ISavedInjectable> ISaveable.GetData()
        {
            // The order matters: index 0 is this spawn's data and index 1 the Node's data,
            // matching the indices Inject checks.
            yield return data;
            yield return node.data;
        }

        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                // The loaded object first takes the runtime values from the current one, then
                // replaces it.
                data.Inject(this.data, data);
                this.data = data as AreaSpawnData;
            }
            else if (index == 1)
            {
                data.Inject(node.data, data);
                node.data = data as NodeData;
            }
        }

        bool ISaveable.IsSaveable()
        {
            // False before Prepare has cached the Node, which keeps GetData from reaching
            // node.data while it is null.
            return node != null;
        }

        #endregion
    }

    #region data

    public class AreaSpawnData : ISavedInjectable
    {
        public AreaSpawnInfo info;

        public List<Vector3> gridNodeCoordinates;

        /// <summary>
        /// Not serialized, so after a load it is filled only by Inject copying it from the previous
        /// data.
        /// </summary>
        [NonSerialized] [ShowInInspector] public List<GridNode> gridNodes;

        public Vector3 basePosition;
        public bool forReinforcement;

        #region

        /// <summary>
        /// Starts with fresh info and an empty node list; the coordinate list is the setup
        /// component's own list, not a copy, and the base position is the component's position at
        /// this moment.
        /// </summary>
        public void Setup(AreaSpawnDataMb data)
        {
            info = new AreaSpawnInfo();
            gridNodes = new List<GridNode>();
            forReinforcement = data.forReinforcement;
            gridNodeCoordinates = data.gridNodeCoordinates;
            basePosition = data.transform.position;
        }

        public virtual void Init()
        {
        }

        #endregion

        #region ISavedInjectable

        void ISavedInjectable.Inject(ISavedInjectable oldObj, ISavedInjectable newObj)
        {
            if (oldObj is not AreaSpawnData oldData) return;
            if (newObj is not AreaSpawnData newData) return;

            // Only the non-serialized node list and the outline info are carried over; the other
            // fields keep their loaded values.
            newData.gridNodes = oldData.gridNodes;
            newData.info = oldData.info;
        }

        #endregion
    }

    #endregion

    #region info

    public class AreaSpawnInfo
    {
        public GridBorderOutsideOutline outline;
    }

    #endregion
}

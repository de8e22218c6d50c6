/*
 * Makes a Necron archive a collectable tactical point node. Servoskulls can drain its point count
 * and Refill can top it up, with the count kept between zero and a serialized maximum. It also
 * offers follow points for servoskulls and registers in the collectable and saveable search lists.
 * The broken mesh shows from Awake until Setup supplies an entity and switches to the normal mesh.
 * Its grid footprint is the set of 1x1 cells under the renderer's _HIT_ points, cached on the
 * first query. Save data is the archive data and its node data, injected back by index.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using FMOD.Studio;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    [RequireComponent(typeof(Node))]
    public sealed class NodeTacticalPointNecronArchive : MonoBehaviour, INodeSetupable<NecronTacticalPointCollectableArchive>, IPreparable, IInitializable, INodeTacticalPointCollectable, INodeServoskullFollowable, INodeSaveable, INodePlayer, INode, ISaveable
    {
        [SerializeField, AssetList(Path = "/Data/Players")] Player player;
        [HideInInspector] public Node Node { get; private set; }
        [HideInInspector] public NodeTacticalPointNecronArchiveModel Model { get; private set; }

        /// <summary>
        /// Upper bound for both Collect and Refill, also reported as the maximum.
        /// </summary>
        [SerializeField]
        int tacticalPointMax;
        [BoxGroup("Data"), DisableInPlayMode, DisableInEditorMode, HideLabel]
        public NodeTacticalPointNecronArchiveData data = new NodeTacticalPointNecronArchiveData();
        [SerializeField]
        GameObject meshNormal;
        [SerializeField]
        GameObject meshBroken;
        /// <summary>
        /// Found in Prepare, including inactive children. The servoskull follow members read it, so
        /// they need Prepare to have run.
        /// </summary>
        NodeServoskullPoints servoskullPoints;
        [SerializeField]
        float vfxCollectSizeMultiplier = 1f;

        public Player Player => player;
        void Awake()
        {
            // Starts with the broken look, and only Setup switches to the normal mesh, so an
            // archive that is not set up keeps the broken one.
            if(this.meshBroken != null)
            {
                meshBroken.SetActive(true);
            }
            if (this.meshNormal != null)
            {
                meshNormal.SetActive(false);
            }
        }
        void INodeSetupable<NecronTacticalPointCollectableArchive>.Setup(NecronTacticalPointCollectableArchive entity)
        {
            this.data.Setup(entity);

            if (this.meshBroken != null)
            {
                meshBroken.SetActive(false);
            }
            if (this.meshNormal != null)
            {
                meshNormal.SetActive(true);
            }
        }

        void IPreparable.Prepare()
        {
            this.Node = this.GetComponent<Node>();
            this.Model = this.GetComponentInChildren<NodeTacticalPointNecronArchiveModel>();
            this.servoskullPoints = GetComponentInChildren<NodeServoskullPoints>(true);
        }

        void OnDestroy()
        {
            (this as INode).Despawn();
        }

        void IInitializable.Initialize()
        {
            (this as INode).RefreshSearch();
            this.data.Init(this);
        }

        #region INode
        Node INode.Get()
        {
            return this.Node;
        }

        object INode.Data { get => data; set => data = value as NodeTacticalPointNecronArchiveData; }

        Transform INode.GetPivot()
        {
            return this.Node.pivot;
        }

        /// <summary>
        /// The single grid node comes from Node data, while GetGridNodes uses the _HIT_ cells.
        /// </summary>
        ZenveVik.PathFinding.GridNode INode.GridNode { get => Node.data.GetGridNode(); set => Node.data.SetGridNode(value); }

        /// <summary>
        /// Built once on the first query and then reused, so later changes to the hit points or the
        /// grid are not reflected.
        /// </summary>
        HashSet<ZenveVik.PathFinding.GridNode> gridNodes;
        void CacheGridNodes()
        {
            if (gridNodes != null) return;
            gridNodes = new HashSet<ZenveVik.PathFinding.GridNode>();
            foreach (var item in Node.nodeRenderer.GetPoints("_HIT_"))
            {
                // Each hit point is mapped onto the 1x1 grid. Points off the grid return null and
                // are skipped, and the HashSet merges points on the same cell, so two hit points
                // on one cell count once.
                var node = BattleManager.GridManager.GetGrid(Data.Grid.GridManager.GRID.Grid_1x1).GetNode(item.position);
                if (node == null) continue;
                gridNodes.Add(node);
            }
        }

        IEnumerable<ZenveVik.PathFinding.GridNode> INode.GetGridNodes()
        {
            CacheGridNodes();

            return gridNodes;
        }

        IEnumerable<ZenveVik.PathFinding.GridNode> INode.GetGridNodes(ZenveVik.PathFinding.GridNode gridNode)
        {
            // The gridNode argument is ignored, and the same cached footprint is returned.
            CacheGridNodes();

            return gridNodes;
        }

        Vector3 INode.Position { get => Node.data.GetPosition(); set => Node.data.SetPosition(value); }

        int INode.GetSize()
        {
            return this.Node.size;
        }
        NodeRenderer3D INode.GetNodeRenderer()
        {
            return this.Node.nodeRenderer;
        }

        void INode.RefreshSearch()
        {
            Search.INodeTacticalPointCollectables.Add(this);
            Search.INodeSaveables.Add(this);
        }

        void INode.Despawn()
        {
            Search.INodeTacticalPointCollectables.Remove(this);
            Search.INodeSaveables.Remove(this);
        }

        Transform INode.GetPoint(string name)
        {
            return Node.nodeRenderer.GetPoint(name);
        }

        Vector3 INode.GetCenterPosition()
        {
            return Node.Position + Node.GetCenterOffset();
        }

        #endregion

        #region INodeTacticalPointCollectable
        bool INodeTacticalPointCollectable.Active
        {
            get => this.data.isActive;
            set => this.data.isActive = value;
        }
        void INodeTacticalPointCollectable.Reset()
        {
            
        }

        bool INodeTacticalPointCollectable.CanBeCollected()
        {
            // Collectable while any point remains.
            if (data.tacticalPoint == 0)
            {
                return false;
            }
            return true;
        }

        void INodeTacticalPointCollectable.Collect(int nb)
        {
            // Drains with a floor of zero: with 2 points left, Collect(3) leaves 0, not -1.
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint - nb, 0, tacticalPointMax);
        }

        public void Refill(int nb)
        {
            // Tops up to at most tacticalPointMax: with a maximum of 5 and 4 points, Refill(3)
            // gives 5.
            data.tacticalPoint = Mathf.Clamp(data.tacticalPoint + nb, 0, tacticalPointMax);
        }

        int INodeTacticalPointCollectable.GetTacticalPoint()
        {
            return data.tacticalPoint;
        }
        int INodeTacticalPointCollectable.GetTacticalPointMax()
        {
            return tacticalPointMax;
        }

        IEnumerable<Transform> INodeTacticalPointCollectable.GetHitPoints()
        {
            foreach (var point in Node.nodeRenderer.GetPoints("_HIT_"))
            {
                yield return point;
            }
        }

        bool INodeTacticalPointCollectable.IsProps()
        {
            return true;
        }

        float INodeTacticalPointCollectable.GetVfxCollectSizeMultiplier()
        {
            return vfxCollectSizeMultiplier;
        }

        #endregion

        #region INodePlayer
        NodePlayer INodePlayer.GetNodePlayer()
        {
            return DungeonManager.GetPlayer(player);
        }

        Player INodePlayer.GetPlayer()
        {
            return this.Player;
        }

        #endregion
        #region INodeServoskullFollowable
        Transform INodeServoskullFollowable.GetContainer()
        {
            // NodeServoskull.Follow adds GetOffset to this container's position to get a following
            // skull's target, and aims it with GetLookAtTarget.
            return servoskullPoints.transform;
        }
        Vector3 INodeServoskullFollowable.GetOffset(int index)
        {
            return servoskullPoints.GetOffset(index);
        }

        Transform INodeServoskullFollowable.GetLookAtTarget(int index)
        {
            return servoskullPoints.GetLookAtDirection(index);
        }

        #endregion

        #region INodeSaveable
        IEntity INodeSaveable.GetEntity()
        {
            // No entity and no save tasks; state is persisted only through ISaveable below.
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
            // Order sets the indices: 0 is the archive data and 1 is the node data, as Inject
            // expects.
            yield return this.data;
            yield return this.Node.data;
        }
        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            // The parameter hides the field, so data.Inject runs on the incoming object with the
            // current field as the old value, and then the field takes the new instance.
            if (index == 0) { data.Inject(this.data, data); this.data = data as NodeTacticalPointNecronArchiveData; }
            if (index == 1) { data.Inject(this.Node.data, data); this.Node.data = data as NodeData; }
        }

        bool ISaveable.IsSaveable()
        {
            // Becomes true only once Prepare has cached Node.
            return this.Node != null;
        }

        #endregion
    }
}

/*
 * Turns a NecronProps entity into a dungeon node. Awake shows the broken mesh, Setup fills the
 * data and swaps to the normal mesh, and Prepare caches components. Initialize then either removes
 * a node that was never set up, or registers it in the Search lists, adds hit points and
 * initializes the data. Most interface members forward to Node, its data or NodeNecronPropsData.
 * As a destroyable it takes no damage or armor at init, cannot be revived, and leaves kill and
 * disintegration to action objects. Saving exposes two records, which Inject restores by index.
 */
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using I2.Loc;

namespace Mechanicus.Dungeon.Entities
{
    [RequireComponent(typeof(Node))]
    public sealed class NodeNecronProps : SerializedMonoBehaviour, INodeSetupable<NecronProps>,
        IPreparable, IInitializable, INodeDestroyable, INodeServoskullFollowable, INodeSaveable, INodeNoospherable, INodeAttributable
    {
        /// <summary>
        /// meshNormal is shown once the prop has been set up from an entity. meshBroken is the
        /// default look set in Awake.
        /// </summary>
        [UnityEngine.SerializeField] private GameObject meshNormal;
        [UnityEngine.SerializeField] private GameObject meshBroken;
        
        [HideInInspector] public Node Node { get; private set; }
        [HideInInspector] public NodeNecronPropsModel Model { get; private set;}

        [SerializeField, AssetListAttribute(Path = "/Data/Players")] private Player player;
        public Faction Faction => Player.Faction;
        public Player Player => player;

        public List<Transform> hackPositions;
        [System.NonSerialized] public List<VFX> vfxHackGridNode;

        private NodeServoskullPoints servoskullPoints;

        /// <summary>
        /// Unity does not serialize this field. It is persisted through ISaveable.GetData instead,
        /// and it is created here so that Setup can fill it.
        /// </summary>
        [System.NonSerialized, ShowInInspector, BoxGroup("Data"), HideLabel] public NodeNecronPropsData data = new NodeNecronPropsData();

        void Awake()
        {
            // Every prop starts broken, and only Setup switches to the normal mesh. A prop never
            // set up keeps the broken look until Initialize removes it.
            meshBroken.SetActive(true);
            meshNormal.SetActive(false);
        }

        void INodeSetupable<NecronProps>.Setup(NecronProps entity)
        {
            data.Setup(entity);
            meshBroken.SetActive(false);
            meshNormal.SetActive(true);
        }

        void IPreparable.Prepare()
        {
            // Prepare must run before Initialize and before any member that forwards to Node or
            // servoskullPoints.
            Node = GetComponent<Node>();
            Model = GetComponentInChildren<NodeNecronPropsModel>(true);
            vfxHackGridNode = new List<VFX>();
            servoskullPoints = GetComponentInChildren<NodeServoskullPoints>(true);
        }

        /// <summary>
        /// Unregistering on destruction keeps destroyed props out of the Search registries.
        /// </summary>
        private void OnDestroy()
        {
            ((INode)this).Despawn();
        }

        void IInitializable.Initialize()
        {
            // A prop that was never set up from an entity is removed. It returns before
            // registering in Search, so it never appears in those lists.
            if (!data.isSetuped)
            {
                NodeUtils.RemoveNode(meshBroken, gameObject, transform.parent);
                return;
            }

            ((INode) this).RefreshSearch();
            NodeUtils.AddHitPoints(Node, transform);

            data.Init(this);
        }

        Node INode.Get()
        {
            return Node;
        }
        
        /// <summary>
        /// The setter casts with as, so assigning an object of another type sets data to null.
        /// </summary>
        object INode.Data { get => data; set => data = value as NodeNecronPropsData; }

        Transform INode.GetPivot()
        {
            return Node.pivot;
        }

        GridNode INode.GridNode
        {
            get => Node.data.GetGridNode();
            set => Node.data.SetGridNode(value);
        }

        IEnumerable<GridNode> INode.GetGridNodes()
        {
            return Node.data.GetGridNodes();
        }
        
        IEnumerable<GridNode> INode.GetGridNodes(GridNode gridNode)
        {
            return Node.data.GetGridNodes(gridNode);
        }

        Vector3 INode.Position
        {
            get => Node.data.GetPosition();
            set => Node.data.SetPosition(value);
        }

        int INode.GetSize()
        {
            return Node.size;
        }
        
        ZenveVik.Engine3D.NodeRenderer3D INode.GetNodeRenderer()
        {
            return Node.nodeRenderer;
        }

        /// <summary>
        /// This adds the prop to four registries, and Despawn removes it from the same four. Keep
        /// both lists in sync.
        /// </summary>
        void INode.RefreshSearch()
        {
            Search.INodeDestroyables.Add(this);
            Search.INodeSaveables.Add(this);
            Search.INodeNoospherables.Add(this);
            Search.NodeNecronProps.Add(this);
        }
        
        void INode.Despawn()
        {
            Search.INodeDestroyables.Remove(this);
            Search.INodeSaveables.Remove(this);
            Search.INodeNoospherables.Remove(this);
            Search.NodeNecronProps.Remove(this);
        }

        Transform INode.GetPoint(string name)
        {
            return Node.nodeRenderer.GetPoint(name);
        }

        Vector3 INode.GetCenterPosition()
        {
            return Node.Position + Node.GetCenterOffset();
        }

        NodePlayer INodePlayer.GetNodePlayer()
        {
            return DungeonManager.GetPlayer(player);
        }

        Player INodePlayer.GetPlayer()
        {
            return Player;
        }

        string INodeDestroyable.GetName()
        {
            return data.GetName();
        }

        EntityLife INodeDestroyable.GetLife()
        {
            return data.life;
        }

        /// <summary>
        /// Props start with no random HP damage and no armor.
        /// </summary>
        int INodeDestroyable.GetRandomHpDamageWhenInit()
        {
            return 0;
        }

        int INodeDestroyable.GetArmorWhenInit()
        {
            return 0;
        }

        EntityControllableDataBase.ARMOR_TYPE INodeDestroyable.GetArmorTypeWhenInit()
        {
            return EntityControllableDataBase.ARMOR_TYPE.RANDOM_SINGLE;
        }

        bool INodeDestroyable.IsDestroyable()
        {
            // A disabled prop can no longer be destroyed.
            if (data.isDisable)
                return false;
            return true;
        }

        bool INodeDestroyable.IsReviveable()
        {
            return false;
        }

        bool INodeDestroyable.IsMetalic()
        {
            return false;
        }

        bool INodeDestroyable.HasBlood()
        {
            return false;
        }

        void INodeDestroyable.Revive()
        {
        }

        void INodeDestroyable.Die()
        {
        }

        /// <summary>
        /// Props are never despawned on death, and Die and Revive do nothing.
        /// </summary>
        bool INodeDestroyable.CanDespawn()
        {
            return false;
        }

        int INodeDestroyable.GetRevivedTimes()
        {
            return 0;
        }

        int INodeDestroyable.ReviveCountdown { get => 0; set{} }

        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            // Hit points are the renderer points matched by the "_HIT_" name.
            foreach (var point in Node.nodeRenderer.GetPoints("_HIT_"))
            {
                yield return point;
            }
        }
        
        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            // First() throws if the renderer has no hit points.
            return ((INodeDestroyable)this).GetHitPoints().First();
        }

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
        {
            return null;
        }

        ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
        {
            // Kill and disintegrate each return a new action bound to this prop.
            return new ActionNodeNecronPropsKilled(this);
        }

        ActionINodeDestroyableDisintegrate INodeDestroyable.GetActionDisintegrate()
        {
            return new ActionNodeNecronPropsDisintegrate(this);
        }

        AttributeModifierContainer IAttributable.GetAttributes()
        {
            return data.attributes;
        }

        /// <summary>
        /// The prop always counts as inside both noosphere ranges, and the setters discard writes.
        /// </summary>
        bool INodeNoospherable.InMainNoosphereRange
        {
            get => true;
            set { }
        }

        bool INodeNoospherable.InWeakNoosphereRange
        {
            get => true;
            set { }
        }

        bool INodeNoospherable.HasBeenInMainNoosphere
        {
            get => true;
            set { }
        }

        bool INodeNoospherable.HasBeenInWeakNoosphere
        {
            get => true;
            set { }
        }

        bool INodeNoospherable.IsActive()
        {
            return true;
        }

        Transform INodeServoskullFollowable.GetContainer()
        {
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

        /// <summary>
        /// Only a load task is provided. The entity, the save and inject tasks, and the post-scan
        /// load task are all null.
        /// </summary>
        IEntity INodeSaveable.GetEntity()
        {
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
            return new TaskLoadDataNodeNecronProps(this);
        }

        ITaskLoadData INodeSaveable.GetLoadTaskPostAScan()
        {
            return null;
        }

        IEnumerable<ISavedInjectable> ISaveable.GetData()
        {
            // The yield order sets the indices that ISaveable.Inject expects: 0 is the props data
            // and 1 is the node data.
            yield return data;
            yield return Node.data;
        }

        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                // Inject is called on the incoming object, with the current object as the old one,
                // so runtime links carry over before the field is replaced.
                data.Inject(this.data, data);
                this.data = data as NodeNecronPropsData;
            }
            if (index == 1)
            {
                data.Inject(this.Node.data, data);
                this.Node.data = data as NodeData;
            }
        }
        
        bool ISaveable.IsSaveable()
        {
            // The prop is not saveable until Prepare has assigned Node.
            return Node != null;
        }
    }
}

/*
 * Makes a grid Node act as a pillar that can be destroyed, uses skills and tracks the noosphere.
 * Most interface members pass straight through to the sibling Node component or to the
 * NodeNeftuskPillarData held in data. The lifecycle runs in a fixed order. Setup fills data from
 * the NeftuskPillar definition. Prepare caches the Node, model and servoskull components.
 * Initialize registers the pillar in the search lists and then calls data.Init, which uses the
 * containers that Setup created. OnDestroy undoes the registration through Despawn. Saving exposes
 * two injectable blocks, pillar data first and Node data second, and Inject swaps each one back in
 * by that index.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    /// <summary>
    /// Guarantees that a Node sits on the same GameObject, so the GetComponent&lt;Node&gt; call in
    /// Prepare finds one.
    /// </summary>
    [RequireComponent(typeof(Node))]
    public sealed class NodeNeftuskPillar : SerializedMonoBehaviour, INodeSetupable<NeftuskPillar>, IPreparable, IInitializable, INodeDestroyable, INodeBuffable, INodeSkillable, INodeServoskullFollowable, INodeSaveable, INodeNoospherable, INodeAttributable, INode, INodePlayer, IAttributable, ISkillable, ISaveable
    {
        #region --- DATA ---

        /// <summary>
        /// The whole object can be replaced by the INode.Data setter and by ISaveable.Inject, so
        /// other code should read it through this field each time rather than keep its own
        /// reference.
        /// </summary>
        [BoxGroup("Data", showLabel: false), HideLabel, DisableInEditorMode, DisableInPlayMode]
        public NodeNeftuskPillarData data = new NodeNeftuskPillarData();

        // Data
        [HideInInspector] public Node Node { get; private set; }
        [HideInInspector] public NodeNeftuskPillarModel Model {
            get; private set;
        }

        [SerializeField, AssetList(Path = "/Data/Players")]
        private Player player;
        /// <summary>
        /// Both properties depend on the serialized player asset being assigned in the inspector.
        /// </summary>
        public Faction Faction => Player.Faction;
        public Player Player => player;

        #endregion

        #region --- REFS ---

        /// <summary>
        /// Assigned in Prepare; every INodeServoskullFollowable member reads it, so those calls
        /// need Prepare to have run and a NodeServoskullPoints child to exist.
        /// </summary>
        private NodeServoskullPoints servoskullPoints;

        #endregion

        #region --- UNITY ---

        /// <summary>
        /// Only forwards to data.Setup; this must happen before Initialize, because data.Init uses
        /// the attributes, equipments, skills and life that Setup creates.
        /// </summary>
        void INodeSetupable<NeftuskPillar>.Setup(NeftuskPillar entity)
        {
            this.data.Setup(entity);
        }

        void IPreparable.Prepare()
        {
            this.Node = this.GetComponent<Node>();
            // Passing true lets Prepare find the model and servoskull points even when those
            // children are inactive.
            this.Model = this.GetComponentInChildren<NodeNeftuskPillarModel>(true);
            this.servoskullPoints = this.GetComponentInChildren<NodeServoskullPoints>(true);
        }

        /// <summary>
        /// Removes the pillar from the same search lists that RefreshSearch added it to, so
        /// destroyed pillars are not found by later searches.
        /// </summary>
        private void OnDestroy()
        {
            ((INode)this).Despawn();
        }

        #endregion

        #region --- INIT ---

        /// <summary>
        /// Registration comes first, then the hit points are added, and data.Init runs last, once
        /// everything it binds to is in place.
        /// </summary>
        void IInitializable.Initialize()
        {
            ((INode)this).RefreshSearch();
            NodeUtils.AddHitPoints(this.Node, this.transform);

            this.data.Init(this);
        }

        #endregion

        #region --- INode ---

        Node INode.Get()
        {
            return this.Node;
        }
        /// <summary>
        /// The setter uses an as-cast, so assigning a value of any other type leaves data null.
        /// </summary>
        object INode.Data
        {
            get => data;
            set => this.data = value as NodeNeftuskPillarData;
        }

        Transform INode.GetPivot()
        {
            return this.Node.pivot;
        }

        /// <summary>
        /// Grid cell and position are stored in Node.data, so the pillar keeps no location of its
        /// own and the saved Node block carries it.
        /// </summary>
        GridNode INode.GridNode
        {
            get => this.Node.data.GetGridNode();
            set => this.Node.data.SetGridNode(value);
        }

        IEnumerable<GridNode> INode.GetGridNodes()
        {
            return this.Node.data.GetGridNodes();
        }

        IEnumerable<GridNode> INode.GetGridNodes(GridNode gridNode)
        {
            return this.Node.data.GetGridNodes(gridNode);
        }

        Vector3 INode.Position
        {
            get => this.Node.data.GetPosition();
            set => this.Node.data.SetPosition(value);
        }

        int INode.GetSize()
        {
            return this.Node.size;
        }

        NodeRenderer3D INode.GetNodeRenderer()
        {
            return this.Node.nodeRenderer;
        }

        /// <summary>
        /// Adds the pillar to four search lists: destroyables, skillables, saveables and
        /// noospherables. Despawn must mirror this set.
        /// </summary>
        void INode.RefreshSearch()
        {
            INodeDestroyables.Add(this);
            INodeSkillables.Add(this);
            INodeSaveables.Add(this);
            INodeNoospherables.Add(this);
        }

        void INode.Despawn()
        {
            INodeDestroyables.Remove(this);
            INodeSkillables.Remove(this);
            INodeSaveables.Remove(this);
            INodeNoospherables.Remove(this);
        }

        Transform INode.GetPoint(string name)
        {
            return this.Node.nodeRenderer.GetPoint(name);
        }

        Vector3 INode.GetCenterPosition()
        {
            // The world center is the Node position plus the Node's own center offset.
            return this.Node.Position + this.Node.GetCenterOffset();
        }

        #endregion

        #region --- INodePlayer ---

        NodePlayer INodePlayer.GetNodePlayer()
        {
            return DungeonManager.GetPlayer(this.player);
        }

        Player INodePlayer.GetPlayer()
        {
            return this.Player;
        }

        #endregion

        #region --- INodeBuffable --- 

        BuffContainer INodeBuffable.GetBuffs()
        {
            return this.data.buffs;
        }

        #endregion

        #region --- INodeDestroyable ---

        string INodeDestroyable.GetName()
        {
            return this.data.GetName();
        }

        EntityLife INodeDestroyable.GetLife()
        {
            return this.data.life;
        }

        /// <summary>
        /// At initialization the pillar takes no random HP damage and has zero armor.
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

        /// <summary>
        /// The pillar can be destroyed but cannot be revived, and it reports itself as neither
        /// metallic nor bleeding.
        /// </summary>
        bool INodeDestroyable.IsDestroyable()
        {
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

        /// <summary>
        /// Revive and Die do nothing here; the kill and disintegrate behaviour comes from the
        /// action and task objects returned further down.
        /// </summary>
        void INodeDestroyable.Revive()
        {
        }

        void INodeDestroyable.Die()
        {
        }

        bool INodeDestroyable.CanDespawn()
        {
            return false;
        }

        int INodeDestroyable.GetRevivedTimes()
        {
            return 0;
        }

        int INodeDestroyable.ReviveCountdown
        {
            get => 0;
            set
            {
            }
        }

        /// <summary>
        /// Yields the renderer points matched by the "_HIT_" name; the sequence is evaluated lazily
        /// on each enumeration.
        /// </summary>
        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            foreach (Transform point in this.Node.nodeRenderer.GetPoints("_HIT_"))
            {
                yield return point;
            }
        }

        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            // First() throws InvalidOperationException if the renderer has no "_HIT_" point.
            return ((INodeDestroyable)this).GetHitPoints().First();
        }

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
        {
            return new TaskSkillLordNeftuskPillarDestroy(this);
        }

        ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
        {
            return new ActionNodeNeftuskPillarKilled(this);
        }

        ActionINodeDestroyableDisintegrate INodeDestroyable.GetActionDisintegrate()
        {
            return new ActionNodeNeftuskPillarDisintegrate(this);
        }

        #endregion

        #region --- IAttributable ---

        AttributeModifierContainer IAttributable.GetAttributes()
        {
            return this.data.attributes;
        }

        #endregion

        #region --- ISkillable ---

        SkillContainer ISkillable.GetSkills()
        {
            return this.data.skills;
        }

        EquipmentContainer INodeSkillable.GetEquipments()
        {
            return this.data.equipments;
        }

        /// <summary>
        /// Returns the first "_SEARCH_" point and falls back to the pillar's own transform when
        /// there is none. GetSearchPoints, by contrast, yields an empty sequence in that case.
        /// </summary>
        Transform INodeSkillable.GetDefaultSearchPoint()
        {
            foreach (Transform point in this.Node.nodeRenderer.GetPoints("_SEARCH_"))
            {
                return point;
            }

            return this.transform;
        }

        IEnumerable<Transform> INodeSkillable.GetSearchPoints()
        {
            foreach (Transform point in this.Node.nodeRenderer.GetPoints("_SEARCH_"))
            {
                yield return point;
            }
        }

        /// <summary>
        /// The pillar may always act, but it never spends tactical points.
        /// </summary>
        bool INodeSkillable.CanDoAction()
        {
            return true;
        }

        bool INodeSkillable.CanUseTacticalPoint()
        {
            return false;
        }

        #endregion

        #region --- INodeNoospherable ---

        /// <summary>
        /// The setter latches the history flag. Once hasBeenInMainNoosphere is true, later false
        /// values leave it alone. For example, setting true and then false gives
        /// inMainNoosphereRange false and hasBeenInMainNoosphere true.
        /// </summary>
        bool INodeNoospherable.InMainNoosphereRange
        {
            get => this.data.inMainNoosphereRange;
            set
            {
                this.data.inMainNoosphereRange = value;
                if (!this.data.hasBeenInMainNoosphere)
                {
                    this.data.hasBeenInMainNoosphere = value;
                }
            }
        }

        /// <summary>
        /// The weak-range setter follows the same latching rule as the main range, using its own
        /// pair of fields.
        /// </summary>
        bool INodeNoospherable.InWeakNoosphereRange
        {
            get => this.data.inWeakNoosphereRange;
            set
            {
                this.data.inWeakNoosphereRange = value;
                if (!this.data.hasBeenInWeakNoosphere)
                {
                    this.data.hasBeenInWeakNoosphere = value;
                }
            }
        }

        /// <summary>
        /// These setters write the history flags directly, so unlike the range setters they can
        /// clear a flag back to false.
        /// </summary>
        bool INodeNoospherable.HasBeenInMainNoosphere { get => this.data.hasBeenInMainNoosphere; set => this.data.hasBeenInMainNoosphere = value; }
        bool INodeNoospherable.HasBeenInWeakNoosphere { get => this.data.hasBeenInWeakNoosphere; set => this.data.hasBeenInWeakNoosphere = value; }

        bool INodeNoospherable.IsActive()
        {
            return true;
        }

        #endregion

        #region --- INodeServoskullFollowable ---

        /// <summary>
        /// The servoskull's follow container, offsets and look-at targets all come from the cached
        /// NodeServoskullPoints child.
        /// </summary>
        Transform INodeServoskullFollowable.GetContainer()
        {
            return this.servoskullPoints.transform;
        }

        Vector3 INodeServoskullFollowable.GetOffset(int index)
        {
            return this.servoskullPoints.GetOffset(index);
        }

        Transform INodeServoskullFollowable.GetLookAtTarget(int index)
        {
            return this.servoskullPoints.GetLookAtDirection(index);
        }

        #endregion

        #region --- ISaveable ---

        /// <summary>
        /// All five task getters return null. Pillar state is persisted only through
        /// ISaveable.GetData and Inject.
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
            return null;
        }

        ITaskLoadData INodeSaveable.GetLoadTaskPostAScan()
        {
            return null;
        }

        /// <summary>
        /// The yield order fixes the indexes: 0 is the pillar data and 1 is the Node data. Inject
        /// relies on the same numbering.
        /// </summary>
        IEnumerable<ISavedInjectable> ISaveable.GetData()
        {
            yield return this.data;
            yield return this.Node.data;
        }

        /// <summary>
        /// For each index, the incoming object's Inject runs with the current object as the old
        /// value, so the loaded copy can take over references that are not saved. The field is then
        /// replaced. If index 0 receives something other than NodeNeftuskPillarData, data ends up
        /// null.
        /// </summary>
        void ISaveable.Inject(int index, ISavedInjectable data)
        {
            if (index == 0)
            {
                data.Inject(this.data, data);
                this.data = data as NodeNeftuskPillarData;
            }

            if (index == 1)
            {
                data.Inject(this.Node.data, data);
                this.Node.data = data as NodeData;
            }
        }

        /// <summary>
        /// Returns false until Prepare has found the Node component.
        /// </summary>
        bool ISaveable.IsSaveable()
        {
            return this.Node != null;
        }

        #endregion
    }
}

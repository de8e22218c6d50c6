/*
 * Turns a Necron archive into a dungeon node that can hold skills, buffs and attributes and can be
 * saved. It follows the generator's lifecycle: Setup copies entity data, Prepare finds the Node
 * and model, and Initialize removes the object if Setup never ran, or otherwise registers it and
 * initializes the data. Unlike the generator, it joins only the skillable and saveable search
 * lists and adds no hit points. State is split between data and Node.data and is restored by index
 * through Inject.
 */
using System.Collections.Generic;
using UnityEngine;
using I2.Loc;

using Sirenix.OdinInspector;
using Sirenix.Utilities;
using Sirenix.Serialization;

using ZenveVik.Interfaces.Triggers;
using ZenveVik.Engine3D;
using ZenveVik.PathFinding;

using Mechanicus.Data.Entities;
using Mechanicus.Saves;
using static Mechanicus.Dungeon.Config.Search;

using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;

using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Entities {
    [RequireComponent(typeof(Node))]
    public sealed class NodeNecronArchive :
    SerializedMonoBehaviour, INodeSetupable<NecronArchive>,
    IPreparable, IInitializable, INodeSkillable, INodeBuffable,
    INodeAwakable, INodeSaveable, INodeAttributable, INodePlayer {

        /// <summary>
        /// Player asset that decides which NodePlayer DungeonManager returns for this archive.
        /// </summary>
        [SerializeField, AssetList(Path = "/Data/Players")]
        private Player player;

        /// <summary>
        /// Serialized with Odin through SerializedMonoBehaviour, and replaced as a whole by the
        /// INode.Data setter and by Inject.
        /// </summary>
        [OdinSerialize, BoxGroup("Data", true, false, 0), HideLabel, DisableInPlayMode, DisableInEditorMode]
        public NodeNecronArchiveData data = new NodeNecronArchiveData ();
        [HideInInspector]
        public Node Node { get; private set; }
        [HideInInspector]
        public NodeRenderer3DModel Model { get; private set; }

        public Player Player {
            get {
                return player;
            }
        }

        /// <summary>
        /// Only copies entity values into data. If it never runs, data.isSetuped stays false and
        /// Initialize removes the node.
        /// </summary>
        void INodeSetupable<NecronArchive>.Setup (NecronArchive entity) {
            this.data.Setup (entity);
        }

        /// <summary>
        /// Like the generator, this lookup includes inactive children, so Model is found even when the
        /// model's object is inactive. Initialize can then remove an archive whose data was never
        /// set up.
        /// </summary>
        void IPreparable.Prepare () {
            this.Node = this.GetComponent<Node> ();
            this.Model = this.GetComponentInChildren<NodeRenderer3DModel> (true);
        }

        private void OnDestroy () {
            (this as INode).Despawn ();
        }

        /// <summary>
        /// Must run after Prepare, because the removal branch uses Model.
        /// </summary>
        void IInitializable.Initialize () {
            if (!data.isSetuped) {
                NodeUtils.RemoveNode (this.Model.gameObject, this.gameObject, this.transform.parent);
                return;
            } else {
                (this as INode).RefreshSearch ();
                // Unlike the generator, no hit points are added before the data is initialized.
                this.data.Init (this);
            }
        }

        NodePlayer INodePlayer.GetNodePlayer () {
            return DungeonManager.GetPlayer (this.player);
        }

        Player INodePlayer.GetPlayer () {
            return this.Player;
        }

        Node INode.Get () {
            return this.Node;
        }

        /// <summary>
        /// The setter uses an as-cast, so any value that is not NodeNecronArchiveData leaves data
        /// null.
        /// </summary>
        object INode.Data {
            get {
                return data;
            }
            set {
                data = value as NodeNecronArchiveData;
            }
        }

        Transform INode.GetPivot () {
            return this.Node.pivot;
        }

        GridNode INode.GridNode {
            get {
                return this.Node.data.GetGridNode ();
            }
            set {
                this.Node.data.SetGridNode (value);
            }
        }

        IEnumerable<GridNode> INode.GetGridNodes () {
            return this.Node.data.GetGridNodes ();
        }

        IEnumerable<GridNode> INode.GetGridNodes (GridNode gridNode) {
            return this.Node.data.GetGridNodes (gridNode);
        }

        Vector3 INode.Position {
            get {
                return this.Node.data.GetPosition ();
            }
            set {
                this.Node.data.SetPosition (value);
            }
        }

        int INode.GetSize () {
            return this.Node.size;
        }

        NodeRenderer3D INode.GetNodeRenderer () {
            return this.Node.nodeRenderer;
        }

        /// <summary>
        /// Only two search lists are used, so systems scanning only interactives or destroyables do
        /// not find the archive. Despawn removes it from the same two lists.
        /// </summary>
        void INode.RefreshSearch () {
            INodeSkillables.Add (this);
            INodeSaveables.Add (this);
        }

        void INode.Despawn () {
            INodeSkillables.Remove (this);
            INodeSaveables.Remove (this);
        }

        Transform INode.GetPoint (string name) {
            return this.Node.nodeRenderer.GetPoint (name);
        }

        /// <summary>
        /// World center is the node position plus its center offset: (4,0,1) plus (0,2,0) gives
        /// (4,2,1).
        /// </summary>
        Vector3 INode.GetCenterPosition () {
            return this.Node.Position + this.Node.GetCenterOffset ();
        }

        Mechanicus.Dungeon.Data.Attributes.AttributeModifierContainer Mechanicus.Dungeon.Data.Attributes.IAttributable.GetAttributes () {
            return this.data.attributes;
        }

        BuffContainer INodeBuffable.GetBuffs () {
            return this.data.buffs;
        }

        SkillContainer Mechanicus.Dungeon.Data.Skills.ISkillable.GetSkills () {
            return this.data.skills;
        }

        EquipmentContainer INodeSkillable.GetEquipments () {
            return this.data.equipments;
        }

        /// <summary>
        /// First _SEARCH_ point, or the archive's own transform when the renderer has none.
        /// </summary>
        Transform INodeSkillable.GetDefaultSearchPoint () {
            foreach (Transform point in this.Node.nodeRenderer.GetPoints ("_SEARCH_")) {
                return point;
            }
            return this.transform;
        }

        IEnumerable<Transform> INodeSkillable.GetSearchPoints () {
            foreach (Transform point in this.Node.nodeRenderer.GetPoints ("_SEARCH_")) {
                yield return point;
            }
        }

        bool INodeSkillable.CanDoAction () {
            return true;
        }

        bool INodeSkillable.CanUseTacticalPoint () {
            return false;
        }

        /// <summary>
        /// Awake level and state both come from data, so they are saved with index 0.
        /// </summary>
        AWAKE_LEVEL INodeAwakable.GetAwakeLevel () {
            return this.data.awakeLevel;
        }

        bool INodeAwakable.IsAwake () {
            return this.data.isAwake;
        }

        void INodeAwakable.SetAwake (bool value) {
            data.isAwake = value;
        }

        ITaskINodeAwakable INodeAwakable.GetTaskActivate () {
            return null;
        }

        ITaskINodeAwakable INodeAwakable.GetTaskDeactivate () {
            return null;
        }

        /// <summary>
        /// No task objects are supplied; the archive's state is exposed through GetData and Inject
        /// below.
        /// </summary>
        IEntity INodeSaveable.GetEntity () {
            return null;
        }

        ITaskSaveData INodeSaveable.GetSaveTask () {
            return null;
        }

        ITaskInjectData INodeSaveable.GetInjectTask () {
            return null;
        }

        ITaskLoadData INodeSaveable.GetLoadTask () {
            return null;
        }

        ITaskLoadData INodeSaveable.GetLoadTaskPostAScan () {
            return null;
        }

        /// <summary>
        /// Index 0 is the archive data and index 1 is the Node data. Inject relies on this order.
        /// </summary>
        IEnumerable<ISavedInjectable> ISaveable.GetData () {
            yield return this.data;
            yield return this.Node.data;
        }

        /// <summary>
        /// Lets the incoming object merge from the current one, then replaces the field. Indices
        /// other than 0 and 1 are ignored.
        /// </summary>
        void ISaveable.Inject (int index, ISavedInjectable data) {
            if (index == 0) {
                data.Inject (this.data, data);
                this.data = data as NodeNecronArchiveData;
            }

            if (index == 1) {
                data.Inject (this.Node.data, data);
                this.Node.data = data as NodeData;
            }
        }

        /// <summary>
        /// False before Prepare assigns Node, and also after the Node component is destroyed.
        /// </summary>
        bool ISaveable.IsSaveable () {
            return this.Node != null;
        }
    }
}

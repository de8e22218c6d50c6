/*
 * Turns a generator into a dungeon node. Setup fills NodeGeneratorData from a Generator entity.
 * Prepare finds the sibling Node, the NodeGeneratorModel and the servoskull points. Initialize
 * then either removes the object when Setup never ran, or registers it in six search lists, adds
 * hit points and lets the data build its containers. Most interface members return a constant or
 * forward to this.data, Node.data or the node renderer. State is split between this.data and
 * Node.data, which GetData and Inject save and restore together in a fixed index order, and
 * OnDestroy takes the object back out of the search lists.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;
using Sirenix.Utilities;
using I2.Loc;

using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;
using ZenveVik.Engine3D;

using Mechanicus.Data.Entities;
using Generator = Mechanicus.Data.Entities.Generator;
using Mechanicus.Saves;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Equipments;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Entities {

    [RequireComponent(typeof(Node))]
    public sealed class NodeGenerator : MonoBehaviour,
        INodeSetupable<Generator>, IPreparable, IInitializable,
        INodeDestroyable, INodeAwakable, INodeInteractive,
        INodeBuffable, INodeSkillable, INodeServoskullFollowable,
        INodeSaveable, INodeNoospherable, INodeAttributable, INode, INodePlayer {

        /// <summary>
        /// Player asset chosen in the inspector; Faction and the NodePlayer lookup through
        /// DungeonManager both come from it.
        /// </summary>
        [SerializeField, AssetList(Path = "/Data/Players")]
        private Player player;

        /// <summary>
        /// All per-instance generator state lives here. The INode.Data setter and ISaveable.Inject
        /// replace this whole object, so a reference held elsewhere keeps pointing at the old
        /// instance.
        /// </summary>
        [BoxGroup("Data", true, false, 0), HideLabel, DisableInPlayMode, DisableInEditorMode]
        public NodeGeneratorData data = new NodeGeneratorData ();
        /// <summary>
        /// Node and Model stay null until Prepare runs.
        /// </summary>
        [HideInInspector]
        public Node Node { get; private set; }
        [HideInInspector]
        public NodeGeneratorModel Model { get; private set; }
        /// <summary>
        /// Found in Prepare and used only by the three INodeServoskullFollowable members below.
        /// </summary>
        private NodeServoskullPoints servoskullPoints;

        /// <summary>
        /// Read through Player, so it depends on the serialized player asset being assigned.
        /// </summary>
        public Faction Faction { get { return this.Player.Faction; } }

        public Player Player {
            get {
                return player;
            }
        }

        /// <summary>
        /// Only copies entity values into data and sets data.isSetuped. Without this call before
        /// Initialize, the node removes itself.
        /// </summary>
        void INodeSetupable<Generator>.Setup (Generator entity) {
            this.data.Setup (entity);
        }

        /// <summary>
        /// The lookups pass true, so they also find components on inactive children. Initialize
        /// needs Model even on its removal branch.
        /// </summary>
        void IPreparable.Prepare () {
            this.Node = this.GetComponent<Node> ();
            this.Model = this.GetComponentInChildren<NodeGeneratorModel> (true);
            this.servoskullPoints = this.GetComponentInChildren<NodeServoskullPoints> (true);
        }

        /// <summary>
        /// Undoes RefreshSearch so destroyed generators no longer show up in the search lists.
        /// </summary>
        private void OnDestroy () {
            (this as INode).Despawn ();
        }

        /// <summary>
        /// Order is Setup (optional), then Prepare, then Initialize: the isSetuped flag and Model
        /// must both be in place here.
        /// </summary>
        void IInitializable.Initialize () {
            if (!data.isSetuped) {
                NodeUtils.RemoveNode (this.Model.gameObject, this.gameObject, this.transform.parent);
                return;
            } else {
                (this as INode).RefreshSearch ();
                // Hit points are added before data.Init, and the search lists are filled first of
                // all.
                NodeUtils.AddHitPoints (this.Node, this.transform);
                // Init stores this generator as the data's owner and initializes equipment, skills
                // and life against it.
                this.data.Init (this);
            }
        }

        Node INode.Get () {
            return this.Node;
        }

        /// <summary>
        /// The setter uses an as-cast, so assigning any object that is not NodeGeneratorData leaves
        /// data null.
        /// </summary>
        object INode.Data {
            get {
                return data;
            }
            set {
                data = value as NodeGeneratorData;
            }
        }

        Transform INode.GetPivot () {
            return this.Node.pivot;
        }

        /// <summary>
        /// The grid node and position live in Node.data, which is the second entry saved by
        /// GetData.
        /// </summary>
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
        /// Registers this object in six search lists, which Despawn below clears in the same set.
        /// </summary>
        void INode.RefreshSearch () {
            INodeAwakables.Add (this);
            INodeDestroyables.Add (this);
            INodeSkillables.Add (this);
            INodeSaveables.Add (this);
            INodeInteractives.Add (this);
            INodeNoospherables.Add (this);
        }

        void INode.Despawn () {
            INodeAwakables.Remove (this);
            INodeDestroyables.Remove (this);
            INodeSkillables.Remove (this);
            INodeSaveables.Remove (this);
            INodeInteractives.Remove (this);
            INodeNoospherables.Remove (this);
        }

        Transform INode.GetPoint (string name) {
            return this.Node.nodeRenderer.GetPoint (name);
        }

        Vector3 INode.GetCenterPosition () {
            // Position plus the Node's center offset: a node at (2,0,3) with offset (0,1,0) gives
            // (2,1,3).
            return this.Node.Position + this.Node.GetCenterOffset ();
        }

        NodePlayer INodePlayer.GetNodePlayer () {
            return DungeonManager.GetPlayer (this.player);
        }

        Player INodePlayer.GetPlayer () {
            return this.Player;
        }

        BuffContainer INodeBuffable.GetBuffs () {
            return this.data.buffs;
        }

        string INodeDestroyable.GetName () {
            return this.data.GetName ();
        }

        EntityLife INodeDestroyable.GetLife () {
            return this.data.life;
        }

        /// <summary>
        /// The generator starts with no random HP damage and zero armor, and always reports
        /// RANDOM_SINGLE as its armor type.
        /// </summary>
        int INodeDestroyable.GetRandomHpDamageWhenInit () {
            return 0;
        }

        int INodeDestroyable.GetArmorWhenInit () {
            return 0;
        }

        EntityControllableDataBase.ARMOR_TYPE INodeDestroyable.GetArmorTypeWhenInit () {
            return EntityControllableDataBase.ARMOR_TYPE.RANDOM_SINGLE;
        }

        /// <summary>
        /// It can be destroyed but not revived. Revive and Die are empty and CanDespawn is false;
        /// the death-related behavior here is only in the action objects returned by GetActionKill
        /// and GetActionDisintegrate.
        /// </summary>
        bool INodeDestroyable.IsDestroyable () {
            return true;
        }

        bool INodeDestroyable.IsReviveable () {
            return false;
        }

        bool INodeDestroyable.IsMetalic () {
            return false;
        }

        bool INodeDestroyable.HasBlood () {
            return false;
        }

        void INodeDestroyable.Revive () {
        }

        void INodeDestroyable.Die () {
        }

        bool INodeDestroyable.CanDespawn () {
            return false;
        }

        int INodeDestroyable.GetRevivedTimes () {
            return 0;
        }

        int INodeDestroyable.ReviveCountdown {
            get {
                return 0;
            }
            set {
            }
        }

        IEnumerable<Transform> INodeDestroyable.GetHitPoints () {
            // Lazily yields the renderer points named _HIT_, and yields nothing if the model has
            // none.
            foreach (Transform point in this.Node.nodeRenderer.GetPoints ("_HIT_")) {
                yield return point;
            }
        }

        Transform INodeDestroyable.GetDefaultHitPoint () {
            // First() throws InvalidOperationException when GetHitPoints yields no points.
            return (this as INodeDestroyable).GetHitPoints ().First ();
        }

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated () {
            return null;
        }

        ActionINodeDestroyableKilled INodeDestroyable.GetActionKill () {
            return new ActionNodeGeneratorKilled (this);
        }

        ActionINodeDestroyableDisintegrate INodeDestroyable.GetActionDisintegrate () {
            return new ActionNodeGeneratorDisintegrate (this);
        }

        AttributeModifierContainer IAttributable.GetAttributes () {
            return this.data.attributes;
        }

        SkillContainer ISkillable.GetSkills () {
            return this.data.skills;
        }

        EquipmentContainer INodeSkillable.GetEquipments () {
            return this.data.equipments;
        }

        Transform INodeSkillable.GetDefaultSearchPoint () {
            // Returns the first _SEARCH_ point, or falls back to the generator's own transform
            // when the renderer has none.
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
        /// The disable flag is checked before the awake state. Both must allow it for the generator
        /// to count as active.
        /// </summary>
        bool INodeInteractive.IsActive () {
            if (this.data.interactiveIsDisable)
                return false;
            if (!(this as INodeAwakable).IsAwake ())
                return false;
            return true;
        }

        bool INodeInteractive.Disable {
            get { return this.data.interactiveIsDisable; }
            set { this.data.interactiveIsDisable = value; }
        }

        ITaskINodeInteractive INodeInteractive.GetTaskInitialize () {
            return null;
        }

        ITaskINodeInteractive INodeInteractive.GetTaskLaunchPostAScan () {
            return null;
        }

        ITaskINodeInteractive INodeInteractive.GetTaskExecute () {
            // Each call creates a fresh task instance; the enable and disable tasks below do the
            // same.
            return new TaskINodeInteractiveGeneratorExecute ();
        }

        ITaskINodeInteractive INodeInteractive.GetTaskEnable () {
            return new TaskINodeInteractiveGeneratorEnable ();
        }

        ITaskINodeInteractive INodeInteractive.GetTaskDisable () {
            return new TaskINodeInteractiveGeneratorDisable ();
        }

        Func<INodeInteractive, bool> INodeInteractive.CanExecute () {
            // Hands back the static check as a delegate, and the caller passes in the interactive
            // to test.
            return TaskINodeInteractiveGeneratorExecute.CanExecute;
        }

        bool INodeInteractive.CanDisable () {
            return true;
        }

        /// <summary>
        /// Always returns false, independent of HasAutoExecuteWhenEnterRoom, whose value is stored
        /// in data and so survives saving.
        /// </summary>
        public bool AutoExecuteWhenEnterRoom () {
            return false;
        }

        public bool HasAutoExecuteWhenEnterRoom {
            get { return this.data.hasAutoExecuteWhenEnterRoom; }
            set { this.data.hasAutoExecuteWhenEnterRoom = value; }
        }

        bool INodeInteractive.AutoExecuteWhenAwakeGaugeIncreased () {
            return false;
        }

        bool INodeInteractive.HasAutoExecuteWhenAwakeGaugeIncreased {
            get { return data.hasAutoExecuteWhenAwakeGaugeIncreased; }
            set { data.hasAutoExecuteWhenAwakeGaugeIncreased = value; }
        }

        /// <summary>
        /// Backed by data.currentNbFullTurnUntilAwake, so the turn counter is saved with the rest
        /// of the generator data.
        /// </summary>
        int INodeInteractive.NbFullTurnSinceAwake {
            get { return this.data.currentNbFullTurnUntilAwake; }
            set { this.data.currentNbFullTurnUntilAwake = value; }
        }

        /// <summary>
        /// Auto-execution settings: every 1 turn, no fixed turn list, and int.MaxValue as the
        /// execution cap. currentExecution is kept in data and grows by one per
        /// IncreaseCurrentExecution.
        /// </summary>
        int INodeInteractive.GetAutoExecuteEveryXTurn () {
            return 1;
        }

        IEnumerable<int> INodeInteractive.GetAutoExecuteAtTurns () {
            yield break;
        }

        int INodeInteractive.GetMaxExecution () {
            return int.MaxValue;
        }

        int INodeInteractive.GetCurrentExecution () {
            return this.data.currentExecution;
        }

        void INodeInteractive.IncreaseCurrentExecution () {
            this.data.currentExecution++;
        }

        float? INodeInteractive.GetCameraRotation () {
            return null;
        }

        bool INodeInteractive.CenterOnNodeWhenExecuted () {
            return true;
        }

        bool INodeInteractive.CanBeTriggeredSimultaneously () {
            return false;
        }

        bool INodeInteractive.NeedEnableOnFirstExecution () {
            return true;
        }

        AWAKE_LEVEL INodeAwakable.GetAwakeLevel () {
            return data.awakeLevel;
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
        /// The hasBeen flag latches: setting true also sets hasBeenInMainNoosphere, while a later
        /// false clears only the in-range flag. The weak range setter below follows the same rule.
        /// </summary>
        bool INodeNoospherable.InMainNoosphereRange {
            get { return data.inMainNoosphereRange; }
            set {
                data.inMainNoosphereRange = value;
                if (!this.data.hasBeenInMainNoosphere)
                    this.data.hasBeenInMainNoosphere = value;
            }
        }

        bool INodeNoospherable.InWeakNoosphereRange {
            get { return data.inWeakNoosphereRange; }
            set {
                data.inWeakNoosphereRange = value;
                if (!this.data.hasBeenInWeakNoosphere)
                    this.data.hasBeenInWeakNoosphere = value;
            }
        }

        bool INodeNoospherable.HasBeenInMainNoosphere {
            get { return this.data.hasBeenInMainNoosphere; }
            set { this.data.hasBeenInMainNoosphere = value; }
        }

        bool INodeNoospherable.HasBeenInWeakNoosphere {
            get { return this.data.hasBeenInWeakNoosphere; }
            set { this.data.hasBeenInWeakNoosphere = value; }
        }

        bool INodeNoospherable.IsActive () {
            return true;
        }

        /// <summary>
        /// No save, inject or load task objects are supplied here; the generator's state is exposed
        /// through ISaveable.GetData and Inject at the end of the class.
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
        /// These forward to the NodeServoskullPoints found in Prepare; GetLookAtTarget returns its
        /// GetLookAtDirection transform for the given index.
        /// </summary>
        Transform INodeServoskullFollowable.GetContainer () {
            return this.servoskullPoints.transform;
        }

        Vector3 INodeServoskullFollowable.GetOffset (int index) {
            return this.servoskullPoints.GetOffset (index);
        }

        Transform INodeServoskullFollowable.GetLookAtTarget (int index) {
            return this.servoskullPoints.GetLookAtDirection (index);
        }

        /// <summary>
        /// The yield order defines the indices Inject uses: 0 is the generator data and 1 is the
        /// Node data. Reordering these would apply saved data to the wrong object.
        /// </summary>
        IEnumerable<ISavedInjectable> ISaveable.GetData () {
            yield return this.data;

            yield return this.Node.data;
        }

        /// <summary>
        /// Calls Inject on the incoming object with the current one as old, then swaps the field.
        /// For index 0 this copies the owner and name and reloads equipment, skills and life. Any
        /// index other than 0 or 1 is ignored.
        /// </summary>
        void ISaveable.Inject (int index, ISavedInjectable data) {
            if (index == 0) {
                data.Inject (this.data, data);
                this.data = data as NodeGeneratorData;
            }

            if (index == 1) {
                data.Inject (this.Node.data, data);
                this.Node.data = data as NodeData;
            }
        }

        /// <summary>
        /// Node is set in Prepare, so this is false before Prepare, and also once the Node
        /// component is destroyed, because of Unity's null comparison.
        /// </summary>
        bool ISaveable.IsSaveable () {
            return this.Node != null;
        }
    }
}

/*
 * Represents a swarm of Necron scarabs as one dungeon node. A renderer component drives each
 * scarab model with DOTween motions: endless random hovering, flying out from or back to the node,
 * and dropping to the node's height on death. The data class tracks the swarm's initial and
 * current size plus per-scarab health. The node keeps a list of scarab models and pairs each with
 * a configured slot whose animator controller is copied onto the model. Adding or removing a model
 * rewires its animator events to the node and resets currentNumber to the model count, and
 * destroying the node stops its scarab sounds.
 */
using System.Collections.Generic;
using System.Linq;
using ZenveVik.Engine3D;
using ZenveVik.Utils.Fmod;
using DG.Tweening;
using Mechanicus.Data;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using UnityEngine;

namespace Mechanicus.Dungeon.Entities
{
    // NODE
    public class NodeRenderer3DModelScarabs : NodeRenderer3DModel
    {
        // Awake
        private void Awake()
        {
        }

        protected override void Update()
        {
            base.Update();
        }

        /// <summary>
        /// Tweens the local position to a random point within coef of the origin. From OnComplete
        /// it restarts itself with coef 0.1–0.3 and time 0.3–0.7, so the hover loops until another
        /// tween call kills it. Example: coef 0.1 keeps the first target inside a 0.1-unit sphere.
        /// </summary>
        public void StartRandomIdleFly(float coef = 0.1f, float time = 0.1f)
        {
            var random = Random.insideUnitSphere;
            var pos = new Vector3(random.x * coef, random.y * coef, random.z * coef);
            // Kills running tweens first so a new motion never competes with an old loop.
            this.transform.DOKill();
            this.transform.DOLocalMove(pos, time).SetEase(Ease.OutSine).OnComplete(
                () =>
                {
                    this.StartRandomIdleFly(Random.Range(0.1f, 0.3f), Random.Range(0.3f, 0.7f));
                });
        }

        /// <summary>
        /// Same endless loop as the idle hover, with a wider default first step; every later step
        /// uses the idle ranges.
        /// </summary>
        public void StartRandomWalkFly(float coef = 0.2f, float time = 0.2f)
        {
            var random = Random.insideUnitSphere;
            var pos = new Vector3(random.x * coef, random.y * coef, random.z * coef);
            this.transform.DOKill();
            this.transform.DOLocalMove(pos, time).SetEase(Ease.OutSine).OnComplete(
                () =>
                {
                    this.StartRandomWalkFly(Random.Range(0.1f, 0.3f), Random.Range(0.3f, 0.7f));
                });
        }

        public void StartRandomWalkFlyAway()
        {
            var center = this.GetComponentInParent<Node>().transform.position;
            // The centre is lifted to a fixed height of 0.5 before the direction is taken.
            center.y = 0.5f;
            var scarabPos = this.transform.position;
            var dir = (scarabPos - center).normalized;
            // The unit direction from that centre to the scarab, scaled to length 2, becomes the
            // local target; a scarab exactly at the centre gets a zero direction and so targets
            // its origin.
            var pos = dir * 2;

            this.transform.DOKill();
            // No OnComplete here, so the hover loop does not resume after the flight out.
            this.transform.DOLocalMove(pos, 0.5f).SetEase(Ease.Linear);
        }

        public void StartRandomWalkFlyCloser()
        {
            this.transform.DOKill();
            // Returns the model to its local origin in 0.5 seconds, ending any hover loop.
            this.transform.DOLocalMove(Vector3.zero, 0.5f).SetEase(Ease.Linear);
        }

        public void StartDeath()
        {
            this.transform.DOKill();
            // Moves the scarab's world Y to the parent node's Y over 0.5 seconds, leaving X and Z
            // as they are.
            this.transform.DOMoveY(this.GetComponentInParent<Node>().transform.position.y, 0.5f).SetEase(Ease.Linear);
        }
    }

    /// <summary>
    /// Pairs a slot transform with the animator controller that AddScarab copies onto the scarab
    /// model placed at that slot's index.
    /// </summary>
    [System.Serializable]
    public class NodeScarabsPosition
    {
        public Transform position;
        public RuntimeAnimatorController animatiorController;
    }

    // CONTROLLED ENTITY ====================
    // DATA
    [System.Serializable]
    public class NodeScarabsData
        : NodeControllableData
            <
                NecronScarabDataBase,
                NodeScarabs,
                NecronScarab,
                NodeScarabsData
            >
    {
        // VARIABLES ------------------

        // LOCAL VARIABLES
        private string unitName;

        // VARIABLES
        public int initialNumber;
        /// <summary>
        /// Starts equal to initialNumber, then AddScarab and RemoveScarab overwrite it with the
        /// number of entries in the node's model list.
        /// </summary>
        public int currentNumber;
        public int scarabHealth;
        public BuffContainer buffs = new BuffContainer();

        // METHODS --------------------

        // INJECT / SETUP / INITIALIZE
        protected override void Inject(
            NodeScarabsData oldData,
            NodeScarabsData newData)
        {
            newData.unitName = oldData.unitName;
        }

        public override void Setup(
            NecronScarab entity)
        {
            // Base setup
            base.Setup(entity);

            // Local variables
            unitName = entity.baseData.unitName;

            // Data variables
            scarabHealth = entity.baseData.scarabHealth;
            // Swarm size comes from the entity itself, and health per scarab from its base data.
            initialNumber = entity.number;
            currentNumber = initialNumber;
        }

        public override void Initialize(
            NodeScarabs node)
        {
            // Base initialize
            base.Initialize(node);

            // Data variables
            buffs = new BuffContainer();
        }

        // GETTERS
        public string GetName()
        {
            return I2.Loc.LocalizationManager.GetTranslation(unitName);
        }
    }

    // NODE
    // =============================== NODE
    [RequireComponent(typeof(Node))]
    public sealed class NodeScarabs
        : NodeControllable
            <
                NodeScarabsData,
                NecronScarab,
                NecronScarabDataBase,
                NodeScarabs
            >, INodeDestroyable, INodeBuffable, INodeNoospherable, INodeAttributable, IAttributable
    {
        // VARIABLES ------------------

        // INSPECTOR VARIABLES
        public GameObject prefabScarab;
        /// <summary>
        /// Slot list indexed in the same order as scarabModels; it must hold at least as many
        /// entries as there are models.
        /// </summary>
        [SerializeField] private List<NodeScarabsPosition> positions;
        private List<GameObject> scarabModels = new List<GameObject>();
        public List<FmodEventInstance> scarabsSFX = new List<FmodEventInstance>();

        // METHODS ---------------------

        // INITIALIZE
        // ------------------------------
        public override void RefreshSearch()
        {
            base.RefreshSearch();


            // Add Destroyable
            Search.INodeBuffables.Add(this);
            Search.INodeDestroyables.Add(this);
            // Scarabs go into NodeScarabs instead of the tactical-point-collectable list; Despawn
            // removes them from these same three lists.
            Search.NodeScarabs.Add(this);
        }

        protected override void Prepare()
        {
        }

        protected override void Initialize()
        {
            // Initialize data
            data.Initialize(this);
        }

        // Method which indicate if we can use tactical point
        protected override bool CanUseTacticalPoint()
        {
            // Return value
            return false;
        }

        protected override void Despawn()
        {
            // Remove from search
            Search.INodeBuffables.Remove(this);
            Search.INodeDestroyables.Remove(this);
            Search.NodeScarabs.Remove(this);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Stops every scarab sound after the base teardown, passing 0.5 to Stop.
            foreach (var sfx in this.scarabsSFX)
            {
                sfx.Stop(0.5f);
            }
        }

        public IEnumerable<NodeScarabsPosition> GetPositions()
        {
            // The count is re-read on each step, and positions beyond the current number of models
            // are not yielded. With 3 models, slots 0, 1 and 2 are returned.
            for (var i = 0; i < this.GetScarabsCount(); i++)
                yield return positions[i];
        }

        public NodeScarabsPosition GetPosition(
            int index)
        {
            return this.positions[index];
        }

        public void AddScarab(
            GameObject scarabModel)
        {
            // The model is appended even when null, so null entries still take an index and count
            // toward currentNumber.
            this.scarabModels.Add(scarabModel);

            if (scarabModel != null)
            {
                var scarabsContent = scarabModel.GetComponentInChildren<NodeRenderer3DModelScarabs>();
                // Each model gets its own copy of the slot's controller, chosen by the model's
                // index in the list: the third model added uses positions[2]. IndexOf finds the
                // first match, so adding the same model twice reuses its first slot.
                scarabsContent.Animator.runtimeAnimatorController =
                    Instantiate(this.GetPosition(this.scarabModels.IndexOf(scarabModel)).animatiorController);

                // Animator events from the model are forwarded to the node's TriggerEvent;
                // RemoveScarab unsubscribes the same handler.
                scarabsContent.OnAnimatorEvent += this.Node.TriggerEvent;
            }

            data.currentNumber = this.scarabModels.Count;
        }

        public void RemoveScarab(
            GameObject scarabModel)
        {
            // Removes the first match; models after it shift down one index, so their slot lookup
            // by index changes.
            this.scarabModels.Remove(scarabModel);

            if (scarabModel != null)
            {
                var scarabsContent = scarabModel.GetComponentInChildren<NodeRenderer3DModelScarabs>();

                scarabsContent.OnAnimatorEvent -= this.Node.TriggerEvent;
            }

            // Keeps currentNumber equal to the list size after removal.
            data.currentNumber = this.scarabModels.Count;
        }

        // GET
        public int GetScarabsCount()
        {
            return this.scarabModels.Count;
        }

        public List<GameObject> GetScarabModels()
        {
            // Returns the live list, not a copy; edits through it skip the currentNumber update
            // done by AddScarab and RemoveScarab.
            return this.scarabModels;
        }

        public GameObject GetScarabModel(
            int index)
        {
            // Indexes at or past the end yield null; the index must not be negative.
            if (this.scarabModels.Count <= index)
                return null;

            return this.scarabModels[index];
        }

        // INODEDESTROYABLE
        // -----------------
        string INodeDestroyable.GetName()
        {
            return this.data.GetName();
        }

        EntityLife INodeDestroyable.GetLife()
        {
            return this.data.life;
        }

        int INodeDestroyable.GetRandomHpDamageWhenInit()
        {
            return this.data.entity.baseData.randomHpDamage;
        }

        int INodeDestroyable.GetArmorWhenInit()
        {
            return this.data.GetArmor();
        }

        EntityControllableDataBase.ARMOR_TYPE INodeDestroyable.GetArmorTypeWhenInit()
        {
            return this.data.GetArmorType();
        }

        bool INodeDestroyable.IsDestroyable()
        {
            return this.data.isActive;
        }

        bool INodeDestroyable.IsReviveable()
        {
            if (this.data.revivedTimes > 0)
            {
                return false;
            }

            return this.data.isRevivable;
        }

        bool INodeDestroyable.IsMetalic()
        {
            return this.data.isMetalic;
        }

        bool INodeDestroyable.HasBlood()
        {
            return this.data.hasBlood;
        }

        void INodeDestroyable.Revive()
        {
            this.data.revivedTimes++;
        }

        void INodeDestroyable.Die()
        {
        }

        bool INodeDestroyable.CanDespawn()
        {
            return true;
        }

        int INodeDestroyable.GetRevivedTimes()
        {
            return this.data.revivedTimes;
        }

        int INodeDestroyable.ReviveCountdown
        {
            get => this.data.reviveCountdown;
            set => this.data.reviveCountdown = value;
        }

        IEnumerable<Transform> INodeDestroyable.GetHitPoints()
        {
            foreach (Transform point in this.Node.nodeRenderer.GetPoints("_HIT_"))
                yield return point;
        }

        Transform INodeDestroyable.GetDefaultHitPoint()
        {
            return ((INodeDestroyable)this).GetHitPoints().First();
        }

        ITaskINodeDestroyable INodeDestroyable.GetTaskDisintegrated()
        {
            return null;
        }

        ActionINodeDestroyableKilled INodeDestroyable.GetActionKill()
        {
            // Scarabs use their own kill action rather than the default one.
            return new ActionNodeScarabsKilled(this);
        }

        ActionINodeDestroyableDisintegrate INodeDestroyable.GetActionDisintegrate()
        {
            return new ActionINodeDestroyableDisintegrateDefault(this);
        }

        // INODEBUFFABLE
        // ^^^^^^^^^^^^^^
        BuffContainer INodeBuffable.GetBuffs()
        {
            return this.data.buffs;
        }

        protected override ITaskLoadData GetLoadTask()
        {
            // Loading goes through a scarab-specific task bound to this node.
            return new TaskLoadDataNodeScarabs(this);
        }
    }
}

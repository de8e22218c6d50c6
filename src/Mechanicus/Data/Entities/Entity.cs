/*
 * Builds runtime game entities from data assets. Entity<T, U> pairs a T data asset with a spawned
 * prefab whose U component serves as the node. Setup and Spawn each copy the asset with
 * Object.Instantiate into baseData and call its one-time Create before doing their own work. Spawn
 * also instantiates the asset's prefab inactive, waits one frame, and then calls SetupData, while
 * Setup calls SetupEntity instead. EntityDataBase holds the shared asset fields, the TYPE enum and
 * a random enemy picker. EntityDataMb is a scene component that parents a node under itself and
 * hands it an entity.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Sirenix.OdinInspector;
using UnityEngine.AI;
using Mechanicus.Dungeon.Entities;
using ZenveVik.Engine3D;
using ZenveVik.Utils.YieldInstruction;
using Sirenix.Serialization;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon;
using Mechanicus.Data.Entities;
using ZenveVik.Utils.I2Localization;
using InspectorAttributes;

using UnityEngine.Events;

using Object = UnityEngine.Object;

namespace Mechanicus.Data.Entities
{
    /// <summary>
    /// Base for entity kinds. T is the data asset type and U is the node component looked up on the
    /// spawned prefab. Subclasses supply SetupEntity, SetupData, RefreshData and GetName.
    /// </summary>
    public abstract class Entity<T, U> : IEntity where T : EntityDataBase where U : Component, INode
    {
        /// <summary>
        /// The GameObject made from baseData.prefabEntity by Spawn. While it is non-null, Spawn
        /// exits at once, so a second Spawn does nothing until IEntity.Reset clears it.
        /// </summary>
        [NonSerialized]
        protected GameObject refEntity;

        /// <summary>
        /// Data asset assigned in the inspector. It is copied into baseData, read directly by
        /// GetEntityType and IsTroop, and replaced only through IEntity.RefData.
        /// </summary>
        [Required(InfoMessageType.Error)]
        [AssetsOnly]
        [AssetList(Path = "/Data/Entities")]
        [SerializeField]
        protected T refData;

        /// <summary>
        /// Per-entity copy of refData, so changes made during play stay off the asset. Setup or
        /// Spawn fill it only when it is still null, which lets a caller assign a copy beforehand.
        /// </summary>
        [NonSerialized]
        [HideInInspector]
        public T baseData;

        /// <summary>
        /// The U component found on refEntity. It is null until Spawn has run and becomes null
        /// again after Reset.
        /// </summary>
        [HideInInspector]
        public U Node { get; private set; }

        /// <summary>
        /// Guards Setup so SetupEntity runs once per setup. Spawn neither reads nor sets it.
        /// </summary>
        [HideInInspector]
        private bool isSetup;
        /// <summary>
        /// Sets isSetup first, then makes sure a copy exists and calls Create. Create is itself
        /// guarded, so a copy already created by Spawn is not created twice. SetupEntity runs last.
        /// </summary>
        public void Setup()
        {
            if (isSetup) return;
            isSetup = true;

            if (baseData == null)
                baseData = Object.Instantiate(refData);

            baseData.Create();

            SetupEntity();
        }

        /// <summary>
        /// Instantiates the prefab and takes U from it, then yields one CustomWaitForNextFrame. As
        /// a result, SetupData runs a frame later with Node already set. It must run as a coroutine
        /// to get past the yield.
        /// </summary>
        IEnumerator Spawn()
        {
            if (this.refEntity != null) yield break;

            if(baseData == null)
                baseData = Object.Instantiate(refData); 

            baseData.Create();

            refEntity = Object.Instantiate(baseData.prefabEntity);
            Node = refEntity.GetComponent<U>();
            // The object stays inactive through the frame wait and SetupData; nothing in this
            // method turns it back on.
            refEntity.SetActive(false);

            yield return new CustomWaitForNextFrame();

            SetupData();
        }
        protected abstract void SetupEntity();

        #region Implements IEntity

        public abstract string GetName();
        /// <summary>
        /// The getter returns the asset itself, not baseData. The setter casts with as, so a value
        /// of another data type stores null.
        /// </summary>
        EntityDataBase IEntity.RefData
        {
            get
            {
                return refData;
            }
            set
            {
                this.refData = value as T;
            }
        }

        protected abstract void SetupData();
        public abstract void RefreshData();

        /// <summary>
        /// Read from refData, so it works before Setup or Spawn has made baseData.
        /// </summary>
        EntityDataBase.TYPE IEntity.GetEntityType()
        {
            return refData.GetEntityType();
        }

        Component IEntity.GetComponent()
        {
            return Node;
        }

        INode IEntity.GetNode()
        {
            return Node;
        }

        /// <summary>
        /// Clears the references and the setup flag, so the next Setup or Spawn builds a fresh copy
        /// and a new GameObject.
        /// </summary>
        void IEntity.Reset()
        {
            this.refEntity = null;
            this.Node = null;
            this.baseData = null;
            this.isSetup = false;
        }

        /// <summary>
        /// Runs the private Spawn as a nested coroutine, so callers can yield on it through the
        /// interface.
        /// </summary>
        IEnumerator IEntity.Spawn()
        {
            yield return Spawn();
        }

        /// <summary>
        /// Like GetEntityType, this reads the asset rather than baseData.
        /// </summary>
        bool IEntity.IsTroop()
        {
            return refData.IsTroop();
        }

        #endregion
    }

    /// <summary>
    /// Base for entity data assets. Each subclass reports its TYPE and whether it is a troop.
    /// </summary>
    public abstract class EntityDataBase : SerializedScriptableObject
    {
        public enum TYPE
        {
            NONE,

            TECHPRIEST,
            SERVOSKULL,
            SERVITOR,
            SKITARII_RANGER,
            SKITARII_RANGER_MELEE,
            SKITARII_VANGUARD,
            SKITARII_VANGUARD_MELEE,
            KATAPHRON,
            KASTELAN_ROBOT,

            NECRON_CANOPTEK_SPYDER,
            NECRON_FLAYED_ONE,
            NECRON_IMMORTAL_GAUSS,
            NECRON_IMMORTAL_TESLA,
            NECRON_LORD,
            NECRON_PRAETORIAN_ROC,
            NECRON_PRAETORIAN_PC,
            NECRON_SCARAB,
            NECRON_WARRIOR,
            NECRON_TURRET,
            NECRON_LYCHGUARD_SPEAR,
            NECRON_LYCHGUARD_SHIELD,
            NECRON_DEATHMARK,
            NECRON_CANOPTEK_ACANTHRITE,
            NECRON_CRYPTEK,
            NECRON_VARGARD,
            NECRON_DESTROYER,

            NECRON_LORD_MHELOB,
            NECRON_LORD_AGROLEKH,
            NECRON_LORD_EKROPIS,
            NECRON_LORD_NEFTUSK,
            NECRON_LORD_UBJAO,

            NECRON_CANOPTEK_WRAITH,

            NECRON_LORD_SZAREGON,

            NECRON_CTAN,

            GENERATOR,
            NECRON_ARCHIVE,
            NECRON_COMPUTER,
            SARCOPHAGUS,
            FLAYED_ONE_SPAWN,
            SCARABS_TRAP,
            THRONE,

            TACTICAL_POINT,

            BARRIER,
            BARRIER_WALL,

            NECRON_PROPS,

            NECRON_DESTROYER_HEAVY,

            NEFTUSK_PILLAR,

            NECRON_CTAN_FIREBALL_STATIC,
            NECRON_CTAN_FIREBALL_MOVEABLE
        }

        /// <summary>
        /// Builds a fixed list of 14 Necron unit types on each call and returns one at random.
        /// Random.Range with ints excludes its upper bound, so indices run from 0 to 13. Types
        /// missing from the list, such as the named lords, the turret and the props, are never
        /// returned.
        /// </summary>
        public static EntityDataBase.TYPE GetRandomEnemy()
        {
            List<EntityDataBase.TYPE> enemies = new List<TYPE>();

            enemies.Add(TYPE.NECRON_CANOPTEK_SPYDER);
            enemies.Add(TYPE.NECRON_FLAYED_ONE);
            enemies.Add(TYPE.NECRON_IMMORTAL_GAUSS);
            enemies.Add(TYPE.NECRON_IMMORTAL_TESLA);
            enemies.Add(TYPE.NECRON_PRAETORIAN_ROC);
            enemies.Add(TYPE.NECRON_PRAETORIAN_PC);
            enemies.Add(TYPE.NECRON_SCARAB);
            enemies.Add(TYPE.NECRON_WARRIOR);
            enemies.Add(TYPE.NECRON_LYCHGUARD_SHIELD);
            enemies.Add(TYPE.NECRON_DEATHMARK);
            enemies.Add(TYPE.NECRON_CANOPTEK_ACANTHRITE);
            enemies.Add(TYPE.NECRON_CRYPTEK);
            enemies.Add(TYPE.NECRON_VARGARD);
            enemies.Add(TYPE.NECRON_DESTROYER);

            return enemies[UnityEngine.Random.Range(0, enemies.Count)];
        }

        [NodeStyleGroup(1, "Prefab entity")]
        public GameObject prefabEntity;
        [NodeStyleGroup("Prefab entity")]
        [I2LocTermsPopup]
        public string unitName;

        [NodeStyle(2)]
        [HideReferenceObjectPicker]
        public EntityLife life;

        public abstract TYPE GetEntityType();

        private bool isCreated;
        /// <summary>
        /// Runs OnCreated once per instance. The flag is set after the call, so an exception in
        /// OnCreated leaves it unset and the next Create tries again.
        /// </summary>
        public void Create()
        {
            if (isCreated) return;

            OnCreated();

            isCreated = true;
        }

        /// <summary>
        /// Hook for subclasses; the base does nothing.
        /// </summary>
        protected virtual void OnCreated() { }

        public abstract bool IsTroop();
    }

    /// <summary>
    /// Scene component that links a node T placed in the scene to an entity U. T must be able to
    /// receive U through its own Setup.
    /// </summary>
    public abstract class EntityDataMb<T, U> : SerializedMonoBehaviour, ZenveVik.Interfaces.Triggers.ISetupable where T : MonoBehaviour, INodeSetupable<U> where U : class, IEntity
    {
        [Required(InfoMessageType.Error)]
        [SerializeField]
        [SceneObjectsOnly]
        [OnValueChanged("OnNodeChanged")]
        [BoxGroup("Node", true, false, 0)]
        [HideLabel]
        protected T node;

        [Required(InfoMessageType.Error)]
        public U entity;

        /// <summary>
        /// Returns without effect when no node is assigned. Otherwise it runs OnSetup first,
        /// reparents the node under this object, and then passes entity to node.Setup. Overrides of
        /// OnSetup therefore see the node before it moves.
        /// </summary>
        void ZenveVik.Interfaces.Triggers.ISetupable.Setup()
        {
            if (node == null)
                return;

            OnSetup();

            node.transform.SetParent(transform);
            node.Setup(entity);
        }

        UnityEngine.GameObject ZenveVik.Interfaces.Triggers.ISetupable.gameObject => this.gameObject;

        protected virtual void OnSetup()
        {

        }

        /// <summary>
        /// Called by the inspector when node changes. It snaps this object to the node's position
        /// so the two stay together in the scene.
        /// </summary>
        private void OnNodeChanged()
        {
            if (node == null)
                return;

            transform.position = node.transform.position;
        }

        /// <summary>
        /// Each inspector redraw outside play mode calls OnNodeChanged, which keeps the position in
        /// sync while editing even if the node is moved.
        /// </summary>
        [OnInspectorGUI]
        protected virtual void OnInspectorGUI()
        {
            if (!Application.isPlaying)
                OnNodeChanged();
        }
    }
}

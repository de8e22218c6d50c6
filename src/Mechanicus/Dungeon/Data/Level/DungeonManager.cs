/*
 * Holds the state of the current dungeon run in statics: the map, mission and seed, the awake
 * gauge, the dungeon event, players, the Mechanicus playables, the entities to deploy, dungeon
 * modifiers and canticles. Awake deactivates the object and publishes its references. When the
 * scene is played without the game's asset library, Awake also sets up a test run from a
 * DungeonTest component. GetEntitiesToSpawn draws from the test entities in test mode and from the
 * deployment data otherwise, and the playable queries all filter one shared playable list. Clean,
 * which OnDestroy also runs, resets most of this state.
 */
using ZenveVik;
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using Mechanicus;
using Mechanicus.ArkMechanicus.Entities;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.DungeonEvents;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level.Battles;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Input;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Mechanicus.Config;
using Sirenix.Serialization;
using UnityEngine;
using GameStateConfig = Mechanicus.Config.GameStateConfig;

namespace Mechanicus.Dungeon.Data.Level
{
    public class DungeonManager : MonoBehaviour
	{
		/// <summary>
		/// Any value other than NONE makes GetEntitiesToSpawn use the test entities, and
		/// InitTesting skips its setup when a value is already set.
		/// </summary>
		public enum TEST_MOD
		{
			NONE,
			ROOM,
			DUNGEON,
		}

        public static Engine3D engine3D = null;
        
		public static TEST_MOD testMod = TEST_MOD.NONE;

		public static GameObject go = null;

		public static DungeonManager dungeon = null;

        [SerializeField]
        Engine3D refEngine3D;
		[SerializeField]
		Transform refMapContainer;

		public static Transform mapContainer;
		[ShowInInspector]
		public static Map map;

        public static bool isLoadingSave;

        public static int missionSeed;
        public static Mission mission;

        /// <summary>
        /// Clean replaces this with a fresh gauge, so a reference kept from an earlier run no
        /// longer reflects the current one.
        /// </summary>
        public static DungeonAwakeGauge dungeonAwakeGauge = new DungeonAwakeGauge();
        
        [ShowInInspector]
        public static INodeDungeonEvent dungeonEvent;
        [ShowInInspector]
		public static List<DungeonEventDialogAction> dungeonEventActionVictory = null;

        public static List<NodePlayer> players = new List<NodePlayer>();

        static List<EntityData> deploymentEntitiesData = new List<EntityData>();
        static List<IEntityMechanicus> mechanicusEntitiesDataForTesting = new List<IEntityMechanicus>();

        static List<INodePlayable> mechanicusPlayables = new List<INodePlayable>();

        /// <summary>
        /// Index n - 1 holds the modifier for the awake level whose integer value is n; see
        /// GetDungeonModifier.
        /// </summary>
        static List<DungeonModifier> modifiers = new List<DungeonModifier>();
        public static List<Canticle> canticles = new List<Canticle>();
        public static List<Canticle> canticlesUsed = new List<Canticle>();
        public GameObject table;


        [ShowInInspector]
        DungeonManager.TEST_MOD TestMod { get { return testMod; } }

        [ShowInInspector]
        Mission Mission { get { return mission; } }

        [ShowInInspector]
        List<INodePlayable> MechanicusPlayables { get { return mechanicusPlayables; } }

        [ShowInInspector]
        List<DungeonModifier> Modifiers { get { return modifiers; } }
        
        [ShowInInspector]
        List<Canticle> Canticles { get { return canticles; } }
        
        [ShowInInspector]
        List<Canticle> CanticlesUsed { get { return canticlesUsed; } }

        [ShowInInspector]
        public Cinematic Cinematic { get { return cinematic; } }
        public static Cinematic cinematic;

        public RenderTexture testScreenshot;

        public static RenderTexture TestScreenshot;

        void Awake()
        {
            gameObject.SetActive(false);

            engine3D = refEngine3D;
            mapContainer = refMapContainer;

            go = gameObject;
            dungeon = this;
            
            TestScreenshot = testScreenshot;
            
            // Runs after the statics above are set; it may set testMod, mission, missionSeed,
            // canticles and the test entities.
            InitTesting();
        }
        
        void Start()
        {
            
        }

		private void Update()
		{
			// Needs table to be assigned; each frame the table's position is pushed to every
			// shader as the global CameraWorldPos.
			Shader.SetGlobalVector("CameraWorldPos", table.transform.position);
		}

		public static void Clean()
		{
			// engine3D, mapContainer, missionSeed, cinematic and TestScreenshot are left as they
			// are.
			map = null;
			testMod = TEST_MOD.NONE;
			isLoadingSave= false;
			
			go = null;
			dungeon = null;
			mission = null;
			dungeonAwakeGauge = new DungeonAwakeGauge();
			
			dungeonEvent = null;
			dungeonEventActionVictory = null;
			
			players.Clear();
			deploymentEntitiesData.Clear();
			mechanicusEntitiesDataForTesting.Clear();
			mechanicusPlayables.Clear();
			// modifiers gets a new list instead of being cleared, so a list passed to
			// SetDungeonModifiers is not emptied by this.
			modifiers = new List<DungeonModifier>();
			
			canticles.Clear();
			canticlesUsed.Clear();
		}

        void OnDestroy()
        {
            Clean();
        }

        public static void SetMechanicusEntitiesDataForTesting(IEnumerable<IEntityMechanicus> entities)
        {
            // Both setters copy the items into a new list, so later changes to the caller's
            // collection are not seen here.
            mechanicusEntitiesDataForTesting = new List<IEntityMechanicus>();
            mechanicusEntitiesDataForTesting.AddRange(entities);
        }

        public static void SetDeploymentEntitiesData(IEnumerable<EntityData> entities)
        {
            deploymentEntitiesData = new List<EntityData>();
            deploymentEntitiesData.AddRange(entities);
        }

        public static void SetDungeonModifier(DungeonModifier modifier, AWAKE_LEVEL level = AWAKE_LEVEL.LEVEL_0)
        {
            // Adds only while the list holds fewer modifiers than (int)level. With 1 stored and
            // (int)level 2, the modifier goes to index 1, the slot GetDungeonModifier reads for
            // that level; with 2 stored, it is ignored.
            int wantedDungeonModifierSize = (int)level;
            // modifier listed only to keep the one for this level(cleared modifier)
            if (modifiers.Count < wantedDungeonModifierSize)
                modifiers.Add(modifier);
        }

        public static void SetDungeonModifiers(List<DungeonModifier> modifiers)
        {
            // Keeps the caller's list itself, so GetModifiers returns that same list and
            // CleanDungeonModifier shrinks it.
            DungeonManager.modifiers = modifiers;
        }

        public static DungeonModifier GetDungeonModifier(AWAKE_LEVEL level)
        {
            // Example: (int)level 3 reads index 2; a level whose integer value is 0, or one past
            // the stored count, gives null.
            if (modifiers == null)
                return null;
            // Remove the first because level 0
            var index = (int)level - 1;
            if (index < 0 || index >= modifiers.Count)
                return null;

            return modifiers[index];
        }

        public static void CleanDungeonModifier(AWAKE_LEVEL level)
        {
            // Trims from the end until at most (int)level modifiers remain: with 4 stored and
            // (int)level 2, only the first two are kept.
            while (modifiers.Count > 0 && modifiers.Count > (int)level)
            {
                modifiers.RemoveAt(modifiers.Count - 1);
            }
        }

        public static void AddMechanicusPlayable(INodePlayable nodePlayable)
        {
            mechanicusPlayables.Add(nodePlayable);
        }

        public static void RemoveMechanicusPlayable(INodePlayable nodePlayable)
        {
            mechanicusPlayables.Remove(nodePlayable);
        }

        public static List<DungeonModifier> GetModifiers()
        {
            return modifiers;
        }

        void InitTesting()
        {
            // NOTE: The asset library is loaded by the game preloader when the core game is loaded first. When the rooms are loaded directly in the editor via Play, the asset library will not be loaded.
            // The game will shortcut normal game flow.
            if (AssetLibrary.Get<ConfigLibrary>() != null)
            {
                
                return;
            }


            // When a test mode is already set, setup is skipped, so it runs at most once until
            // Clean resets testMod to NONE.
            if (testMod != TEST_MOD.NONE)
            {
                
                return;
            }
            GameStateConfig.Current = GameStateConfig.dungeon;

            testMod = TEST_MOD.DUNGEON;

            // This path needs a DungeonTest component on the same GameObject; only NEW_GAME does
            // any setup.
            DungeonTest dungeonTest = GetComponent<DungeonTest>();

            switch (dungeonTest.state)
            {
                case DungeonTest.STATE.NEW_GAME:
                    SetupTemplateTest(dungeonTest.template);
                    break;
                case DungeonTest.STATE.LOAD_GAME:
                           
                        break;
                }
        }

        void SetupTemplateTest(DungeonTemplate template)
        {
            var mechs = new List<IEntityMechanicus>();

            foreach (var mech in template.team.mechanicusEntitiesData)
            {
                // Each team entity is deep-copied with Odin's SerializationUtility, so changes
                // made during play stay off the template asset; a copy that is not an
                // IEntityMechanicus is added as null.
                mechs.Add(SerializationUtility.CreateCopy(mech) as IEntityMechanicus);
            }

            SetMechanicusEntitiesDataForTesting(mechs);

            // The list is new, but it holds the template's own Canticle objects.
            canticles = new List<Canticle>();
            foreach (var cant in template.team.canticles)
            {
                canticles.Add(cant);
            }

            if(template.overrideSeed)
                missionSeed = template.seed;
            else
                missionSeed = UnityEngine.Random.Range(int.MinValue, int.MaxValue);

            mission = template.mission;
        }

        public static NodePlayer GetMechanicus()
        {
            return GetPlayer(Faction.TYPE.MECHANICUS);
        }

        public static NodePlayer GetNecron()
        {
            return GetPlayer(Faction.TYPE.NECRON);
        }

        public static NodePlayer GetPlayer(Player player)
        {
            return GetPlayer(player.Faction.type);
        }

        /// <summary>
        /// Returns the first registered player of that faction, or null when there is none.
        /// </summary>
        public static NodePlayer GetPlayer(Faction.TYPE type)
        {
            foreach (var player in players)
            {
                if (player.GetPlayer().Faction.type == type)
                    return player;
            }

            return null;
        }

        public static Dictionary<IEntityMechanicus, EntityData> GetEntitiesToSpawn()
        {
            Dictionary<IEntityMechanicus, EntityData> dict = new Dictionary<IEntityMechanicus, EntityData>();

            // In test mode each test entity maps to null data; otherwise every call creates a new
            // entity from each deployment entry. A duplicate key makes Dictionary.Add throw.
            if (testMod != TEST_MOD.NONE)
            {
                foreach(IEntityMechanicus entity in mechanicusEntitiesDataForTesting)
                    dict.Add(entity, null);
            }
            else
            {
                foreach (EntityData data in deploymentEntitiesData)
                    dict.Add(data.CreateEntity(), data);
            }

            return dict;
        }

        public static IEnumerable<INodePlayable> GetAllMechanicusPlayable()
        {
            // This and the queries below are lazy: the list is read while the caller enumerates,
            // so adding or removing playables during enumeration makes the List enumerator throw.
            foreach(INodePlayable nodePlayable in mechanicusPlayables)
                yield return nodePlayable;
        }

        public static IEnumerable<INodePlayable> GetAllMechanicusPlayableNotDead()
        {
            foreach(INodePlayable nodePlayable in mechanicusPlayables)
            {
                if(SearchAllConstraints.NotDead(nodePlayable))
                    yield return nodePlayable;
            }
        }

        public static int GetMinimumCognitionPointToSpawnTroop()
        {
            // Starts at int.MaxValue and keeps that value when no troop is both alive and outside
            // the battle.
            int min = int.MaxValue;
            foreach (INodePlayable nodePlayable in GetTroopsNotInBattleNotDead())
            {
                if (nodePlayable.GetDeploymentCognitionCost() < min)
                    min = nodePlayable.GetDeploymentCognitionCost();
            }

            return min;
        }

        public static IEnumerable<INodePlayable> GetMechanicusPlayableInBattleNotDead()
        {
            foreach(INodePlayable nodePlayable in mechanicusPlayables)
            {
                // Here, in battle means SearchAllConstraints.Active holds; the not-in-battle
                // queries negate it.
                if(SearchAllConstraints.Active(nodePlayable) && SearchAllConstraints.NotDead(nodePlayable))
                    yield return nodePlayable;
            }
        }

        public static IEnumerable<INodePlayable> GetMechanicusPlayableNotInBattleNotDead()
        {
            foreach(INodePlayable nodePlayable in mechanicusPlayables)
            {
                if(!SearchAllConstraints.Active(nodePlayable) && SearchAllConstraints.NotDead(nodePlayable))
                    yield return nodePlayable;
            }
        }

        public static IEnumerable<INodePlayable> GetTechpriestsNotDead()
        {
            foreach(INodePlayable nodePlayable in mechanicusPlayables)
            {
                if(SearchAllConstraints.NotDead(nodePlayable) && nodePlayable.IsTechpriest())
                    yield return nodePlayable;
            }
        }

        public static IEnumerable<INodePlayable> GetTroopsNotInBattleNotDead()
        {
            foreach(INodePlayable nodePlayable in mechanicusPlayables)
            {
                if(!SearchAllConstraints.Active(nodePlayable) && SearchAllConstraints.NotDead(nodePlayable) && nodePlayable.IsTroop())
                    yield return nodePlayable;
            }
        }

		public static BattleManager.DIFFICULTY GetDifficulty()
		{
            if (mission == null)
                return BattleManager.DIFFICULTY.MEDIUM;

            return mission.GetDifficulty();
        }
	}
}

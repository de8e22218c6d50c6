/*
 * Sets up a battle room scene object. On Awake it destroys helper objects marked for deletion and
 * hides the two start timelines. When the room runs on its own, without the game's config library
 * loaded, it also starts a test session from the sibling RoomTest component. That test path loads
 * the BattleConfig and Exploration scenes additively and puts copies of the test team, canticles
 * and mission into DungeonManager. It then calls SetTemplate so only one RoomTemplate child
 * remains. GetSize, GetMinCoord and GetMaxCoord scan the cells list for the room's extent in cell
 * coordinates.
 */
using System.Collections.Generic;
using ZenveVik.AssetLibrary;
using ZenveVik.Interfaces.Triggers;
using Mechanicus.Config;
using Mechanicus.Data.Canticles;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;
using Mechanicus.Utils;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.SceneManagement;
using UnityEngine.Timeline;
using static UnityEngine.Debug;

namespace Mechanicus.Dungeon.Data.Level
{
    public class Room : SerializedMonoBehaviour
    {
        public enum TILESET
        {
            TEST,
            EKROPIS,
            AGROLEKH,
            UBJAO,
            MHELOB,
            NEFTUSK,
            SZAREGON,
        }

        public enum TYPE
        {
            FIGHT,
            TUTO,
            LORD,
            BOSS,
        }

        public TILESET tileset;
        public TYPE type;

        /// <summary>
        /// roomData, defaultEntityContainer, template and cameraFloorPositionBounds can't be edited
        /// in the inspector in either mode; template is assigned at runtime by SetTemplate.
        /// </summary>
        [DisableInEditorMode] [DisableInPlayMode]
        public RoomData roomData;

        [DisableInPlayMode] [DisableInEditorMode]
        public RoomDefaultEntityContainer defaultEntityContainer;

        [DisableInPlayMode] [DisableInEditorMode]
        public RoomTemplate template;

        [DisableInPlayMode] [DisableInEditorMode]
        public RoomCameraBounds cameraFloorPositionBounds;

        public ITaskBattleCustomSpawn taskCustomSpawn;
        public ITaskBattleCustomDespawn taskCustomDespawn;

        public Cinematic cinematic;

        [HideInInspector]
        public UniqueObjectManager uniqueObjectManager;

        public PlayableDirector timelineSzaregonAwake;
        public ITaskTriggerable aftertimelineSzaregonAwake;
        public ITaskTriggerable taskAfterInitializationOnlyOnStart;
        public ITaskTriggerable taskAfterInitialization;
        public ITaskTriggerable taskAfterLoading;

        public PlayableDirector timelineStart;
        public ITaskTriggerable afterTimelineStart;

        /// <summary>
        /// A 9 by 9 inspector grid drawn as square cells; each edit calls OnCellChange.
        /// </summary>
        [TableMatrix(DrawElementMethod = "DrawColoredEnumElement", ResizableColumns = false,
            HideColumnIndices = true, HideRowIndices = true, SquareCells = true)]
        [OnValueChanged("OnCellChange")]
        [HorizontalGroup(Width = 150, Title = "Cells")]
        public bool[,] CellDrawing = new bool [9, 9];

        /// <summary>
        /// Cell coordinates of the room, read by GetSize, GetMinCoord and GetMaxCoord; hidden from
        /// the inspector.
        /// </summary>
        [HideInInspector]
        public List<Vector2> cells = new List<Vector2>();

        protected void Awake()
        {
            // GetComponent returns null when this object has no UniqueObjectManager.
            uniqueObjectManager = GetComponent<UniqueObjectManager>();

            // Runs before the cleanup below, so in a standalone test the RoomTemplate children are
            // activated and trimmed to the chosen one first.
            InitTesting();

            //Cleaning non auto managed object by the engine
            RoomAutoDelete[] gTrash = GetComponentsInChildren<RoomAutoDelete>();
            // Only active marked objects are found, since includeInactive is left false. Unity
            // defers Destroy to the end of the frame, so walking in reverse doesn't change which
            // objects go.
            for (int i = gTrash.Length - 1; i >= 0; i--)
            {
                Destroy(gTrash[i].gameObject);
            }

            // Deactivating the director objects keeps the timelines from playing until they are
            // re-enabled; a missing director is skipped.
            if (timelineSzaregonAwake != null)
            {
                timelineSzaregonAwake.gameObject.SetActive(false);
            }

            if (timelineStart != null)
            {
                timelineStart.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Sets up a play session when the room scene is opened on its own. It returns early when
        /// ConfigLibrary is registered in AssetLibrary, or when DungeonManager.testMod already
        /// holds a test mode, so it runs at most once per test mode setting.
        /// </summary>
        private void InitTesting()
        {
            if (AssetLibrary.Get<ConfigLibrary>() != null)
            {
                return;
            }

            if (DungeonManager.testMod != DungeonManager.TEST_MOD.NONE)
            {
                return;
            }

            // Switches every template on, inactive ones included, before SetTemplate picks one.
            foreach (RoomTemplate it in GetComponentsInChildren<RoomTemplate>(true))
            {
                it.gameObject.SetActive(true);
            }

            // Set before the scenes load, so Awake on any later Room returns at the testMod check.
            DungeonManager.testMod = DungeonManager.TEST_MOD.ROOM;

            // Expects a RoomTest on the same object; its state decides whether a team is set up.
            RoomTest roomTest = GetComponent<RoomTest>();
            BattleManager.room = this;

            GameStateConfig.Current = GameStateConfig.dungeon;
            Scene scene = SceneManager.GetSceneByName("BattleConfig");
            // Each scene is loaded additively only when it isn't loaded yet, so repeated starts
            // don't stack duplicate copies.
            if (scene.isLoaded == false)
            {
                SceneManager.LoadScene("BattleConfig", LoadSceneMode.Additive);
            }

            Scene scene2 = SceneManager.GetSceneByName("Exploration");
            if (scene2.isLoaded == false)
            {
                SceneManager.LoadScene("Exploration", LoadSceneMode.Additive);
            }

            // In the load-game state the team, canticles, mission and template steps are skipped.
            if (roomTest.GetState() == RoomTest.STATE.LOAD_GAME)
            {
                return;
            }

            // Each entity is deep-copied with Odin's SerializationUtility, so changes made during
            // play don't reach the TeamTest asset.
            List<IEntityMechanicus> copy = new List<IEntityMechanicus>();
            foreach (IEntityMechanicus mechanicus in roomTest.team.mechanicusEntitiesData)
            {
                copy.Add(SerializationUtility.CreateCopy(mechanicus) as IEntityMechanicus);
            }

            DungeonManager.SetMechanicusEntitiesDataForTesting(copy);
            // A new list wraps the canticles, so adding or removing entries doesn't alter the
            // asset's list; the Canticle objects themselves are shared.
            DungeonManager.canticles =
                new List<Canticle>(roomTest.team.canticles);
            DungeonManager.mission = roomTest.mission;

            // Keeps only the template the RoomTest points at, matched by its TEMPLATE value.
            SetTemplate(roomTest.template.data.template);
        }

        /// <summary>
        /// Returns the bounding box of cells in cell units, inclusive on both ends. For example,
        /// cells (2,3), (4,3) and (2,5) give start (2,3), end (4,5) and size (3,3). With no cells
        /// the sentinels stay in place and both components come out as negative infinity.
        /// </summary>
        public Vector2 GetSize()
        {
            //compute x and y sizes
            Vector2 start = new Vector2(float.MaxValue, float.MaxValue);
            Vector2 end = new Vector2(float.MinValue, float.MinValue);
            foreach (var c in cells)
            {
                //min
                if (c.x < start.x)
                {
                    start.x = c.x;
                }

                if (c.y < start.y)
                {
                    start.y = c.y;
                }

                //max
                if (c.x > end.x)
                {
                    end.x = c.x;
                }

                if (c.y > end.y)
                {
                    end.y = c.y;
                }
            }

            return new Vector2(end.x - start.x + 1, end.y - start.y + 1);
        }

        /// <summary>
        /// Component-wise minimum, so the result need not be a cell itself: (1,5) and (3,2) give
        /// (1,2). An empty list returns (float.MaxValue, float.MaxValue).
        /// </summary>
        public Vector2 GetMinCoord()
        {
            //compute x and y minimal coord
            Vector2 min = new Vector2(float.MaxValue, float.MaxValue);
            foreach (var c in cells)
            {
                if (c.x < min.x)
                {
                    min.x = c.x;
                }

                if (c.y < min.y)
                {
                    min.y = c.y;
                }
            }

            return min;
        }

        /// <summary>
        /// Component-wise maximum; an empty list returns (float.MinValue, float.MinValue).
        /// </summary>
        public Vector2 GetMaxCoord()
        {
            //compute x and y maximal coord
            Vector2 max = new Vector2(float.MinValue, float.MinValue);
            foreach (var c in cells)
            {
                if (c.x > max.x)
                {
                    max.x = c.x;
                }

                if (c.y > max.y)
                {
                    max.y = c.y;
                }
            }

            return max;
        }

        /// <summary>
        /// Walks the RoomTemplate children, inactive ones included, from last to first. While no
        /// template is assigned, the first match for the requested value is kept and every other
        /// template is destroyed. If two children share a value, the later one in hierarchy order
        /// is kept.
        /// </summary>
        public void SetTemplate(RoomTemplateData.TEMPLATE template)
        {
            Log(template);

            RoomTemplate[] templates = GetComponentsInChildren<RoomTemplate>(true);
            for (int i = templates.GetLength(0) - 1; i >= 0; --i)
            {
                if (this.template == null && templates[i].data.template == template)
                {
                    this.template = templates[i];
                }
                else
                {
                    Destroy(templates[i].gameObject);
                }
            }
        }
    }
}

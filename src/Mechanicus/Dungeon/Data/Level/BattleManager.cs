/*
 * Keeps battle-wide state in statics, so other code can reach the current battle, its room, grid,
 * HUD and turn managers without holding references. Awake publishes the scene references and this
 * instance. Clean resets the grid, the turn manager, search, input events, the battle event list
 * and the despawned GUID list. OnDestroy cleans and then drops the statics. InBattle, GetObjective
 * and the objective queries read the static room, so it must be set before they are called.
 * Destroyed Necron props go into a lazily created set that Clean leaves alone and
 * ClearDestroyedProps empties.
 */
using ZenveVik.Engine3D;
using JetBrains.Annotations;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level.Battles;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Input;
using Mechanicus.Saves;
using Sirenix.OdinInspector;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Mechanicus.Dungeon.Data.Level
{
    public class BattleManager : MonoBehaviour
	{
		[SerializeField]
		Engine3D refEngine3D;
		public static Engine3D engine3D;

        [SerializeField]
        NodeServoskullPoints refServoskullDefaultPoints;
        public static NodeServoskullPoints servoskullDefaultPoints;

        public enum DIFFICULTY
        {
			VERY_EASY		= -500,
			EASY			= -250,
			MEDIUM			=    0,
			HARD			=  250,
			VERY_HARD		=  500,
			IMPOSSIBLE		= 1000,
		}

        public enum STATE
        {
            IN_PROGRESS,
            VICTORY,
            DEFEAT
        }

        private BattleEvents events = new BattleEvents();
		public static GameObject go;

		public static BattleManager battle;
		public static Room room;
		public static GridManager GridManager;
		public static HUDManager HUDManager;
		[ShowInInspector]
        public static TurnManager TurnManager;

        public static List<System.Guid> despawnedNodesGuid;
        
        // Set of the props node destroyed this battle.
        private static HashSet<NodeNecronProps> destroyedNodeProps = null;

        public static BattleData battleData;

        [ShowInInspector]
        BattleData BattleData { get { return battleData; } }

        /// <summary>
        /// Reads through the static battle instance, so it fails once OnDestroy has set battle to
        /// null.
        /// </summary>
        public static BattleEvents Events { get { return battle.events; } }

        void Awake()
        {
            // The object deactivates itself, but Awake still runs to its end, so the statics below
            // are set while the object is inactive.
            gameObject.SetActive(false);

            engine3D = refEngine3D;
            servoskullDefaultPoints = refServoskullDefaultPoints;

            go = gameObject;
            battle = this;

            despawnedNodesGuid = new List<System.Guid>();
        }

        public static void Clean()
        {
            if (GridManager != null)
                GridManager.Clean();

            if(TurnManager != null)
                TurnManager.Clean();

            Search.Clean();

            // Replacing the BattleEvents drops every onStart handler added during the battle; this
            // line needs battle to be set.
            battle.events = new BattleEvents();
            despawnedNodesGuid = new List<System.Guid>();
            InputEvents.Clean();
        }

		public void OnDestroy ()
		{
			// Clean must run before battle is set to null, because it reads battle.events.
			Clean();

			engine3D = null;
			go = null;
			battle = null;
            despawnedNodesGuid = null;
		}

		public static bool InBattle ()
		{
			return room != null;
		}

		public static ObjectiveBattle GetObjective ()
		{
            // Returns the first objective, in template order, that is not completed, or null once
            // all of them are.
            foreach (ObjectiveBattle objective in room.template.data.objectives)
            {
                if(!objective.Data.isCompleted)
                    return objective;
            }

            return null;
        }

        /// <summary>
        /// Get all remaining GoToPosition objective in the battle, not counting the current one.
        /// </summary>
        public static IEnumerable<ObjectiveGoToPosition> GetRemainingObjectivesGoToPosition()
        {
            foreach (ObjectiveBattle objective in room.template.data.objectives)
            {
                ObjectiveGoToPosition obj = objective as ObjectiveGoToPosition;
                if (obj == null)
                    continue;

                if (objective.Data.isCompleted)
                    continue;
                
                if (GetObjective() == objective)
                    continue;  // Do not count current objective
                
                yield return obj;
            }
        }
        
        public static void AddNecronPropsDestroyed(NodeNecronProps node)
        {
           // Each of these three methods creates the set on first use; because it is a HashSet,
           // adding the same node twice keeps one entry.
           if (destroyedNodeProps == null)
            {
                destroyedNodeProps = new HashSet<NodeNecronProps>();
            }
            
            destroyedNodeProps.Add(node);
        }

        [NotNull]
        public static HashSet<NodeNecronProps> GetDestroyedNecronProps()
        {
            if (destroyedNodeProps == null)
            {
                destroyedNodeProps = new HashSet<NodeNecronProps>();
            }
            
            return destroyedNodeProps;
        }
        
        public static void ClearDestroyedProps()
        {
            if (destroyedNodeProps == null)
            {
                destroyedNodeProps = new HashSet<NodeNecronProps>();
            }

            destroyedNodeProps.Clear();
        }
    }
}

/*
 * Rebuilds a battle from the save data and hands control back to the turn flow. It restores battle
 * data, turn order and objective data, despawns objects saved as despawned, initializes the
 * battle, then injects saved data into scene nodes and respawns dynamically created entities.
 * After that it runs each node's load tasks before and after a grid scan, and reinitializes
 * skills, buffs, area triggers, facing, canticles and room scripts. It waits for the timeline to
 * empty between phases, so queued steps finish before the next phase starts. It ends either in
 * deployment or by executing the current turn entity.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using ZenveVik.Utils.Fmod;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Missions;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Saves;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskBattleLoad : Task, ITaskInstant
	{
		#region ENUMS
		#endregion
		
		#region PUBLIC_VARIABLES
		#endregion
		
		#region PRIVATE_VARIABLES
		#endregion
		
		#region INITIALIZATION
		
		#endregion

		public TaskBattleLoad()
		{
			
		}

		#region BACKGROUND_FUNCTIONS
		#endregion

		#region PUBLIC_FUNCTIONS
		
		public override IEnumerator Execute()
		{
			BattleManager.battleData = SaveManager.Get().dataBattle.state.battleData;

			var turnManager = BattleManager.TurnManager;
			turnManager.SetNbTurn(SaveManager.Get().dataBattle.state.nbTurn);
			turnManager.SetTurnEntities(SaveManager.Get().dataBattle.state.turnEntities);
			turnManager.SetTurnEntity(SaveManager.Get().dataBattle.state.currentTurnEntity);

			// Saved objective data is attached only to objectives the room template finds by guid;
			// unknown guids are ignored.
			foreach (var dataObjective in SaveManager.Get().dataBattle.state.dataObjectives)
			{
				var objective = BattleManager.room.template.data.GetObjective(dataObjective.battleObjectiveGuid);
				if (objective != null)
				{
					objective.Data = dataObjective;
				}
			}

			var listDespawned = SaveManager.Get().dataBattle.nodes.despawnedNodesGuid;
			
			// Despawn actions apply at once through AddAction, while object destruction is queued
			// as a step; guids with no matching object are skipped.
			foreach (var guid in listDespawned)
			{
				var dataObject = BattleManager.room.uniqueObjectManager.GetData(guid);

				if (dataObject == null) 
					continue;
				
				Debug.Log("Despawn " + dataObject.gameObject.name);
				AddAction(new ActionNodeDespawn(dataObject.GetComponent<Node>()));
				AppendStep(new StepGameObjectDestroy(dataObject));
			}
			
			yield return Execute(new TaskBattleInitialize());

			foreach (var playable in DungeonManager.GetMechanicusPlayableInBattleNotDead())
			{
				AppendStep(new StepGameObjectShow(playable.Get().gameObject));
			}
			
			yield return (WaitUntilTimelineEmpty.Default);

			yield return (new CustomWaitForNextFrame());

			// Wait needed before load as init of entities is asynchrone
					
			// local nodes load
			var index = 0;
			// index counts only the nodes that actually ran a load task. The dynamic-entity loop
			// shares it, so spawned entities continue the character layers after the scene nodes:
			// with three loaded scene nodes, the first spawned entity uses layer index 3.
			foreach (var node in SaveManager.Get().dataBattle.nodes.battleNodes)
			{
				var dataObject = BattleManager.room.uniqueObjectManager.GetData(node.guid);

				// Saved nodes with no matching scene object, or whose object has no ISaveable, are
				// skipped and do not advance index.
				if (dataObject == null)
					continue;

				var data = dataObject.GetComponent<ISaveable>();
						
				if (data == null) 
					continue;
						
				yield return Execute(new TaskInjectNodeData(data, node).SetStepLayer(TimelineConfig.GetCharacterLayer(index)));
						
				index++;
			}
					
			// Spawned nodes Load
			foreach (var node in SaveManager.Get().dataBattle.nodes.dynamicEntityNodes)
			{
				var entity = node.savedEntity.GetEntity<IEntity>();
				// Each saved dynamic entity is spawned at (10000, 10000, 10000), with its saved
				// node data injected into the spawn task.
				yield return Execute(new TaskEntitySpawnFactory(entity, Vector3.one * 10000)
					.InjectData(node)
					.SetStepLayer(TimelineConfig.GetCharacterLayer(index)));
				index++;
			}
			
			// Runs only after every saved node has been injected or respawned, and after the turn
			// entities were set above.
			turnManager.Load();

			yield return WaitUntilTimelineEmpty.Default;

			////////////////////
			// Hide and Show necessary nodes
			////////////////////
					
			// Hide all servoskull
			foreach (var characterLowRanged in DungeonManager.GetAllMechanicusPlayable())
			{
				// All playables' servoskulls are hidden first, and only those of living in-battle
				// playables are shown again. Since the show steps come after the hide steps, every
				// other servoskull stays hidden.
				foreach (var servoskull in SearchINodeSkillableFactory.GetServoskulls(characterLowRanged))
				{
					AppendStep(new StepGameObjectHide(servoskull.gameObject));
				}
			}
			
			// Show servoskull that are supposed to be active
			foreach (var characterLowRanged in DungeonManager.GetMechanicusPlayableInBattleNotDead())
			{
				foreach (var servoskull in SearchINodeSkillableFactory.GetServoskulls(characterLowRanged))
				{
					AppendStep(new StepGameObjectShow(servoskull.gameObject));
				}
			}
			
			yield return (WaitUntilTimelineEmpty.Default);
			
			yield return (new CustomWaitForNextFrame());
			
			////////////////////

			yield return Execute(new TaskBattleSetRoom(BattleManager.room, null, null));

			index =  0;
			// index restarts at 0 for the per-node load tasks and again for the post-scan ones;
			// nodes that return no task are skipped without using a layer.
			foreach (var node in SearchINodeSaveableFactory.GetAll())
			{
				var task = node.GetLoadTask();
				
				if (task == null) 
					continue;
				
				yield return Execute(task.AddParam(BlackboxConfig.PARAMS.STEP_LAYER, TimelineConfig.GetCharacterLayer(index)));

				index++;
			}
			
			yield return WaitUntilTimelineEmpty.Default;
			
			// Scan the grid before loading post a scan
			yield return Execute(new TaskGridManagerScan(BattleManager.GridManager));

			// The grid is scanned and initialized, then a frame passes, before the post-scan load
			// tasks run in their own pass.
			BattleManager.GridManager.InitGrids();

			yield return (new CustomWaitForNextFrame());

			index =  0;
			foreach (var node in SearchINodeSaveableFactory.GetAll())
			{
				var task = node.GetLoadTaskPostAScan();

				if (task == null)
					continue;
				
				yield return Execute(task.AddParam(BlackboxConfig.PARAMS.STEP_LAYER, TimelineConfig.GetCharacterLayer(index)));

				index++;
			}
			
			foreach (var node in SearchINodeSaveableFactory.GetAll())
			{
				var n = node as INodeSkillable;
				
				if (n == null)
					continue;

				// Every skill of every skillable saveable node is told that loading has finished.
				foreach (var skill in n.GetSkills().GetAllSkills())
				{
					skill.DidLoad();
				}
			}
			
			foreach (var node in SearchINodeBuffableFactory.GetAllActive())
			{
				// A buff-add step is queued for each buff on each active buffable node.
				foreach (var buff in node.GetBuffs().Gets())
				{
					AppendStep(new StepINodeBuffableAdd(node, buff));
				}
			}
			
			// Actions after Auto Scan
			foreach (var areaTrigger in SearchIAreaTriggerFactory.GetAll())
			{
				yield return Execute(new TaskIAreaTriggerInit(areaTrigger));
			}
			
			// Init characters initial look rotation
			// Set once every unit's rotation, so don't put inside refresh
			yield return Execute(new TaskUnitsLookAtClosestEnemies());
			
			// Cantic init is executed after all other script initializations
			yield return Execute(new TaskCanticleInitialize());
			
			var afterInit = BattleManager.room.taskAfterInitialization;
			// The room's after-initialization and after-loading tasks each run only if the room
			// defines them, and each is reset before it is executed.
			if (afterInit != null)
			{
				afterInit.Reset();
				yield return this.Execute(afterInit);
			}

			var afterLoading = BattleManager.room.taskAfterLoading;
			// Redeemable token of death is executed after all other script initializations, and is removed after loading
			
			if (afterLoading != null)
			{
				afterLoading.Reset();
				yield return this.Execute(afterLoading);
			}
			
			var taskObjectiveLoad = BattleManager.GetObjective().GetTaskLoad();
			
			if (taskObjectiveLoad != null)
			{
				yield return Execute(taskObjectiveLoad);
			}

			#region Load Turn Manager and UI
			
			// SHow battle objects
			AddAction(new ActionBattleShow());
     
			// Their Seems to be an issue with some graphics elements appearing instantly despite a transition
			 
			// Update character with node data
			AppendStep(new StepUICharactersSet(DungeonManager.GetMechanicusPlayableInBattleNotDead()));

			yield return Execute(new TaskBattleObjectivesRefresh());
			
			// UI End Loading
			AppendStep(new StepUILoadingHide(2));
			
			AppendStep(new StepUIPostFXMatrix(AssetLibrary.Get<UIDungeonLibrary>().matPostFXBattleStart, 2));
			
			yield return WaitUntilTimelineEmpty.Default;

			// Battle music starts only when FmodConfig reports none. It is picked from the room
			// data, whether a Necron lord is present and the difficulty.
			if (!FmodConfig.HasBattleMusic())
			{
				var loadingBattleMusic = AssetLibrary.Get<SoundLibrary>().GetBattleMusic(BattleManager.room.roomData, SearchINodeDestroyableFactory.HasNecronLord(), DungeonManager.GetDifficulty());
				AppendStep(new StepFmodEventInstanceStartBattleMusic(loadingBattleMusic, 2));
			}
			
			// Character Start Battle Indicator Refresh
			foreach (var nodePlayable in DungeonManager.GetMechanicusPlayableInBattleNotDead())
			{
				yield return Execute(new TaskNodeRefreshState(nodePlayable.Get(), true));
			}
			
			yield return new CustomWaitForNextFrame();
			AppendStep(new StepUITurnEntitiesRefresh());

			// With no current turn entity the battle resumes in deployment and returns; otherwise
			// the turn order is shown and the current entity's turn is executed.
			if (BattleManager.TurnManager.GetCurrentTurnEntity() == null)
			{
				yield return Execute(new TaskBattleLaunchDeploy());
				yield break;
			}

			// Open Turn Order
			AppendStep(new StepUITurnEntitiesShow());

			// Start completed room If Activation is Battle
			yield return Execute(new TaskBattleTurnEntityExecuteCurrent());
			#endregion
		}

		#endregion
		
		#region PRIVATE_FUNCTIONS
		#endregion
    }
}

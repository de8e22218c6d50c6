using System.Collections;
using System.Linq;
using Mechanicus.Config;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	/// <summary>
	/// Moves the party from the current room to the adjacent room at roomPosition, queuing footstep
	/// sound, marker moves and road focus before charging the visit cost.
	/// </summary>
	public class TaskMapGoToNextRoom : TaskItem<Map>
	{
		Vector2 roomPosition;

		public TaskMapGoToNextRoom(Map map, Vector2 roomPosition) : base(map)
		{
			this.roomPosition = roomPosition;
		}

		public override IEnumerator Execute()
		{
			// limite le bug d'apparition du timeline quand on saute un décor au moment de l'interaction
			yield return WaitUntilTimelineEmpty.Default;
			
			// on recupere la "room"
			RoomTile currentRoom = 	item.GetRoom(DungeonManager.GetMechanicus().data.room);
			RoomTile nextRoom = 	item.GetRoom(roomPosition);
			
			// on recupere le lien
			RoomConnection roomConnection = null;
			foreach (RoomConnection roomConnectionIt in item.GetRoomConnections())
			{
				// A connection may be stored in either direction, so both orderings are tested; if
				// none matches, roomConnection stays null and GetPath below throws.
				if (roomConnectionIt.GetRoom1().GetPosition() == currentRoom.GetPosition() && roomConnectionIt.GetRoom2().GetPosition() == roomPosition)
				{
					roomConnection = roomConnectionIt;
					break;
				}
				if (roomConnectionIt.GetRoom2().GetPosition() == currentRoom.GetPosition() && roomConnectionIt.GetRoom1().GetPosition() == roomPosition)
				{
					roomConnection = roomConnectionIt;
					break;
				}
			}
			
			// on calcul le path
			
			// bug de fichier sauvegarde si on repasse en Idle
			yield return Execute(new TaskExploIdle());
			// The path starts from currentRoom, so path[0] is the end nearest the party and is
			// used to order the markers.
			var path = roomConnection.GetPath(currentRoom, true).ToList();
			
			// on joue la musique maintenant
			if (path.Count >= 4){
				AppendStep(new StepFmodEventPlayOneShot("event:/UI/UI_EXPLORATION/M_EXPLO_MarcheTechpriest_Standart", 0f));
			}else{
				AppendStep(new StepFmodEventPlayOneShot("event:/UI/UI_EXPLORATION/M_EXPLO_MarcheTechpriest_Courte", 0f));
			}
			
			// We warn the 4 tetchecons are moving
			NodeDungeonPointer.isMoving = true;
			
			// on met les 4 tetchecons en mouvement
			int iLinesExtra = 0;
			// Materialized once so the ordering below works on a stable snapshot.
			var listAllPointers = item.GetMechanicusPointers().ToList();
			
			// Notice pour les directeurs :
			// Il est important de mentioner que le systeme de déplacement des tetchecons possedent une anomalie
			// Lorsque les tetchecons sont trop proches les uns des autres au début du déplacement
			// nous serons confronté à des décalage en terme de démarrage entre les 4 tetchecons
			// Pour éviter cela il suffisait d'ordonner de manière distance la liste
			foreach (var nodeDungeonPointer in listAllPointers.OrderBy(e => Vector2.Distance(e.data.position, (Vector2)item.GridToWorld(path[0]))))
			{
				// Each marker gets its own character layer, so their moves run in parallel,
				// staggered by 0.2 s per index: 0, 0.2, 0.4, 0.6 s for four markers.
				TimelineConfig.LAYER pointerLayer = TimelineConfig.GetCharacterLayer(iLinesExtra);
				AppendStep(new StepWait(iLinesExtra * 0.2f), pointerLayer);

				var listPath = new System.Collections.Generic.List<Vector3>();

				foreach (var tile in path)
				{
					// Skips the tile the marker already stands on so it does not move in place
					// first.
					if (tile == nodeDungeonPointer.data.position)
					{
						continue;	
					}
					listPath.Add(item.GridToWorld(tile));
				}

				{
					Vector3 position;
					Vector2 gridPosition = item.GetGridPositionForPointer(nextRoom, out position);
					listPath.Add(position);
					// The data position is set at once while the visual move plays later on the
					// timeline.
					AddAction(new ActionNodeDungeonPointerSetPosition(nodeDungeonPointer, gridPosition));
					AppendStep(new StepNodeDungeonPointerMove(nodeDungeonPointer, listPath), pointerLayer);
					++iLinesExtra;
				}
			}
			foreach (RoadTile roadTile in roomConnection.GetRoadTiles(currentRoom))
			{
				AppendStep(new StepRoadTileFocus(roadTile));
			}
			// The awake cost and room change are applied only after every queued move and road
			// focus has played.
			yield return WaitUntilTimelineEmpty.Default;

			// on perd des ressources
			yield return Execute(new TaskDungeonAwakeIncrease(GameplayConfig.GetVisitRoomAwakeCost(roomPosition)));

			// on change la position du tech-pretre
			AddAction(new ActionNodePlayerGoToRoom(DungeonManager.GetMechanicus(), roomPosition, false));
			
			// Reset only when the coroutine runs to the end; if it stops early the flag stays set.
			NodeDungeonPointer.isMoving = false;
		}
	}
}

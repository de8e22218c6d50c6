/*
 * Creates a map pointer for a controllable unit in a room. It clones the pointer prefab under the
 * room and links the clone to the unit. If the unit has a 3D renderer, it attaches a cyan
 * techpriest preview HUD to the clone. After one frame it initializes the pointer and registers it
 * on the map at the slot the map picks for the room. It then refreshes the visibility of all
 * pointers.
 */
using System.Collections;
using ZenveVik.AssetLibrary;
using ZenveVik.Engine3D;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Mechanicus.Dungeon.HUD;
using Mechanicus.Dungeon.Data.Libraries;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskMapPointerAdd : TaskItem<Map>
	{
		Vector2 roomPosition;
		NodeDungeonPointer pointer;
		readonly INodeControllable nodeControllable;
		
		public TaskMapPointerAdd(Map map, Vector2 roomPosition, NodeDungeonPointer pointer, INodeControllable nodeControllable) : base(map)
		{
			this.roomPosition = roomPosition;
			this.pointer = pointer;
			this.nodeControllable = nodeControllable;
		}

		public override IEnumerator Execute()
		{
			RoomTile room = item.GetRoom(roomPosition);
			var nodeDungeonPointer = Object.Instantiate(pointer, room.transform);
			nodeDungeonPointer.nodeControllable = nodeControllable;

			NodeRenderer3D nodeRenderer3D = nodeControllable.GetNodeRenderer();
			if (nodeRenderer3D != null)
			{
				var hudTechpriestTemplate = AssetLibrary.Get<ExplorationLibrary>().hudTechpriestPreview;
				var hudTechpriest = Object.Instantiate(hudTechpriestTemplate);
				hudTechpriest.transform.SetParent(nodeDungeonPointer.transform);
				// The HUD is placed 0.5 units above the pointer, has no local rotation and is
				// scaled up ten times in local space.
				hudTechpriest.transform.localPosition = Vector3.zero + new Vector3(0, 0.5f, 0);
				hudTechpriest.transform.localEulerAngles = Vector3.zero;
				hudTechpriest.transform.localScale = Vector3.one * 10;
				hudTechpriest.Show(nodeRenderer3D, Color.cyan);
			}

			// Initialization waits one frame after the pointer and HUD are instantiated.
			yield return new CustomWaitForNextFrame();
			yield return Execute(new TaskObjectInitialize(nodeDungeonPointer));
			
			Vector3 position;
			// GetGridPositionForPointer returns a grid cell and, through out, its world position.
			// Both go into the add action. The refresh that follows then shows at most four living
			// pointers and hides the rest.
			Vector2 gridPosition = item.GetGridPositionForPointer(room, out position);
			AddAction(new ActionMapPointerAdd(item, nodeDungeonPointer, gridPosition, position));
			yield return Execute(new TaskMapPointerRefresh(item));
		}
	}
}

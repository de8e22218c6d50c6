/*
 * Raises a flayed one out of a spawn node and adds it to the battle. CanExecute allows this only
 * when the 1x1 grid cell under the node's spawn point is walkable. Execute creates an entity from
 * a random spawn config and spawns it below the node. It then queues the climb, sound, movement
 * and HUD steps, teleports the entity onto that cell, refreshes its state and adds it to the turn
 * order. A static counter picks which of four spawn sound sets plays.
 */
using System.Collections;
using System.Collections.Generic;
using ZenveVik.Utils.Fmod;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
using Mechanicus.Data.Entities;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Blackbox.Actions;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Vfxs;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Data.Constants;
using Mechanicus.Dungeon.Data;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeInteractiveFlayedOneSpawnExecute : TaskINodeInteractive<NodeFlayedOneSpawn>
	{
		public TaskINodeInteractiveFlayedOneSpawnExecute()
		{
		}

        public static bool CanExecute(INodeInteractive nodeInteractive)
        {
            var flayedOneSpawnNodeInteractive = nodeInteractive as NodeFlayedOneSpawn;
            var gridNode = GetSpawnGridNode(flayedOneSpawnNodeInteractive);

            if (!gridNode.Walkable)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This is static, so every instance shares it and it counts across spawns; nothing here
        /// resets it.
        /// </summary>
        public static int nbSpawnIndex;
        private void PlaySpawnSound(NodeNecronFlayedOne flayedOne)
				{
					// Values 0 to 3 select sound sets 1 to 4, and once the fourth has played,
					// later spawns make no spawn sound. A missing flayed one returns before the
					// counter moves.
					if (flayedOne == null || nbSpawnIndex > 3)
						return;
					
            FmodEventInstance fmodEventInstance = flayedOne.sfxSpawn1Event;
            FmodEventInstance fmodEventInstanceReverb = flayedOne.sfxSpawn1ReverbEvent;

            if (nbSpawnIndex == 1)
            {
	            fmodEventInstance = flayedOne.sfxSpawn2Event;
	            fmodEventInstanceReverb = flayedOne.sfxSpawn2ReverbEvent;
            } else if (nbSpawnIndex == 2)
            {
	            fmodEventInstance = flayedOne.sfxSpawn3Event;
	            fmodEventInstanceReverb = flayedOne.sfxSpawn3ReverbEvent;
            }
            else if (nbSpawnIndex == 3)
            {
	            fmodEventInstance = flayedOne.sfxSpawn4Event;
	            fmodEventInstanceReverb = flayedOne.sfxSpawn4ReverbEvent;
            }

            // The main and reverb events are queued as steps, so they start at this point in the
            // timeline rather than immediately.
            AppendStep(new StepFmodEventInstanceStart(fmodEventInstance));
            AppendStep(new StepFmodEventInstanceStart(fmodEventInstanceReverb));
            nbSpawnIndex++;
        }

        public override IEnumerator Execute()
		{
			IEntityControllable entityControllable = DungeonManager.mission.GetRandomSpawnConfig().CreateFlayedOneSpawnEntity();
			// No entity means no spawn, and the task ends with nothing queued.
			if (entityControllable == null)
				yield break;
            entityControllable.Reset();

            Vector3 spawnPosition = ((INode)nodeInteractive).Position;
            // The entity starts ten units below the node so the translate step can raise it into
            // view.
            spawnPosition.y -= 10f;
            yield return Execute(new TaskEntitySpawnFactory(entityControllable, spawnPosition, null, true));

            INodeControllable nodeControllable = entityControllable.GetNodeControllable();
            NodeNecronFlayedOne flayedOne = nodeControllable as NodeNecronFlayedOne;
            
            var gridNode = GetSpawnGridNode(nodeInteractive);

            // It faces the spawn cell offset one unit along the node's forward direction.
            AppendStep(new StepINodeLookAt(nodeControllable, gridNode.Position + nodeInteractive.transform.forward));
            AppendStep(new StepGameObjectShow(nodeControllable.Get().gameObject));
            AppendStep(new StepINodeAnimateStateFactory(nodeControllable, NodeConfig.TRIGGER.Climb, true));
            
            PlaySpawnSound(flayedOne);
            
            // This moves it up to the node's own position with linear easing; the teleport below
            // then puts it on the spawn cell.
            AppendStep(new StepGameObjectTranslate(nodeControllable.Get().gameObject, 
	            new List<Vector3>() {((INode)nodeInteractive).Position}, 
	            4f,
	            false,
	            Ease.Linear));
            
            INodeDestroyable nodeDestroyable = nodeControllable as INodeDestroyable;
            if (nodeDestroyable != null)
            {
                AppendStep(new StepHUDINodeTextInfoShow(nodeControllable)
                    .SetLine1(nodeDestroyable.GetName(), ColorConstant.msgActionStandard));
                AppendStep(new StepHUDINodeDestroyableHealthShow(nodeDestroyable, -1f));
            }

            AppendStep(new StepINodeAnimateStateFactory(nodeControllable, NodeConfig.TRIGGER.Climb_End, true));
            // Grid placement is an action queued after the visual steps, and it uses the same cell
            // lookup as CanExecute, so the entity lands on the cell that was checked.
            AddAction(new ActionINodeTeleport(nodeControllable, gridNode.Position, true));
            yield return Execute(new TaskNodeRefreshState(nodeControllable.Get(), true));

            if (nodeDestroyable != null)
            {
                AppendStep(new StepHUDINodeTextInfoHide(nodeControllable));
                AppendStep(new StepWait(1f));
                AppendStep(new StepHUDINodeDestroyableHealthHide(nodeDestroyable));
            }

            // The entity joins the turn order last, once it is placed and refreshed.
            AddAction(new ActionTurnEntityAdd(BattleManager.TurnManager, nodeControllable));
		}

        private static GridNode GetSpawnGridNode(NodeFlayedOneSpawn nodeInteractive)
        {
            GridNode gn = BattleManager.GridManager.GetGrid(GridManager.GRID.Grid_1x1).GetNode(nodeInteractive.spawn.transform.position);
            return gn;
        }
    }
}

/*
 * Undoes noosphere membership for a node leaving it. Controllables lose both range flags,
 * destroyables get no work, and buffables fire each noosphere-exit buff the Mechanicus player
 * holds.
 */
using System.Collections;
using JetBrains.Annotations;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskNodeNoosphereExit : TaskNode, IExecuteINodeControllable, IExecuteINodeDestroyable, IExecuteINodeBuffable
	{
		public TaskNodeNoosphereExit(Node node) : base(node)
		{
		}

		[CanBeNull]
		IEnumerator IExecute<INodeControllable>.Execute(INodeControllable node)
		{
			// Both flags are cleared together: after exiting, the node is neither in the main
			// range nor in the weak range.
			AddAction(new ActionINodeNoospherableInNoosphereRange(node, false, false));
			yield break;
		}

		[CanBeNull]
		IEnumerator IExecute<INodeDestroyable>.Execute(INodeDestroyable node)
		{
			yield break;
		}
		
		[CanBeNull]
		public IEnumerator Execute(INodeBuffable node)
		{
			NodePlayer mechanicusPlayer = DungeonManager.GetMechanicus();
			// Unlike entry, exit has no earlier-state check, so these triggers run every time this
			// task runs.
			foreach (IBuffTriggerNoosphereExit buff in mechanicusPlayer.data.buffs.Gets<IBuffTriggerNoosphereExit>())
			{
				ITaskBuff task = buff.GetTask();
				task.SetNodeBuffable(node);
				task.SetBuff(buff.GetBuff());
				yield return Execute(task);
			}
		}
	}
}

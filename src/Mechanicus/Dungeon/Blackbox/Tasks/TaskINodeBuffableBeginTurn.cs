/*
 * Runs the start-of-turn phase for a buffable node's buffs. Each buff with a begin-turn trigger
 * runs its own task against the node, and the loop stops as soon as the node is dead. Afterwards,
 * every buff set to count down at turn start gets an end-turn action and is removed once its
 * nbTurn is zero. A null node makes the task do nothing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Helpers;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeBuffableBeginTurn : Task
	{
		#region Attributs

		private readonly INodeBuffable nodeBuffable;

		#endregion

		#region Constructors

		public TaskINodeBuffableBeginTurn( INodeBuffable nodeBuffable )
		{
			this.nodeBuffable = nodeBuffable;
		}

		#endregion

		#region Methods

		public override IEnumerator Execute()
		{
			if ( nodeBuffable == null )
				yield break;

			foreach ( var buff in nodeBuffable.GetBuffs().Gets<IBuffTriggerBeginTurn>() )
			{
				var task = buff.GetTask();
				task.SetNodeBuffable( nodeBuffable );
				// The as cast hands the task null when the trigger is not a Buff.
				task.SetBuff( buff as Buff );
				yield return Execute( task );

				// Stops after a trigger kills the node, so the remaining triggers do not run on a
				// dead node; the countdown below still runs.
				if ( SearchAllConstraints.Dead( nodeBuffable ) ) // #Damned bleeding
					break;
			}
			yield return DecreaseBuffsTurn( nodeBuffable );
		}

		IEnumerator DecreaseBuffsTurn( INodeBuffable nodeBuffable )
		{
			foreach ( var buff in nodeBuffable.GetBuffs().Gets() )
			{
				// A count of -1 keeps the buff out of the countdown entirely.
				if ( buff.nbTurn == -1 )
					continue;

				// BEGIN_TURN
				if ( buff.decreaseBehaviour == Buff.DECREASE_BEHAVIOUR.BEGIN_TURN )
					yield return DecreaseTurn( nodeBuffable, buff );
			}
		}

		IEnumerator DecreaseTurn( INodeBuffable nodeBuffable, Buff buff )
		{
			AddAction( new ActionINodeBuffableEndTurn( nodeBuffable, buff ) );
			// Only a count of exactly 0 after the action leads to removal; for example, 0 removes
			// the buff, while 2 or -3 keep it.
			if ( buff.nbTurn > 0 || buff.nbTurn < 0 )
				yield break;

			yield return Execute( new TaskINodeBuffableRemove( nodeBuffable, buff, buff.instanceNumber ) );
		}

		#endregion
	}
}

/*
 * Turns the active living units of both sides toward their nearest living enemy by appending
 * instant look-at steps at one turn speed. Tech-priests are turned toward Necrons first, then
 * Necrons toward tech-priests. Deathmarks on overwatch keep their facing, and flayed ones face the
 * Mechanicus side's flayed-ones target when one is set.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Data.Level;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
  public class TaskUnitsLookAtClosestEnemies : Task, ITaskInstant
  {
		private float degreesPerSeconds = 0;

		/// <summary>
		/// Turn speed defaults to 180 degrees per second and is passed to every look-at step.
		/// </summary>
		public TaskUnitsLookAtClosestEnemies( float degreesPerSeconds = 180 )
		{
			this.degreesPerSeconds = degreesPerSeconds;
		}

    public override IEnumerator Execute()
    {
			var allTechpriestsAlive = SearchINodeControllableFactory.GetAllActiveAlive( DungeonManager.GetMechanicus().GetPlayer() );
			var allNecronsAlive = SearchINodeControllableFactory.GetAllActiveAlive( DungeonManager.GetNecron().GetPlayer() );

			yield return LookAtEnemies( allTechpriestsAlive, allNecronsAlive );
			yield return LookAtEnemies( allNecronsAlive, allTechpriestsAlive );
		}

		IEnumerator LookAtEnemies( IList<INodeControllable> units, IList<INodeControllable> enemies )
		{
			foreach ( var unit in units )
			{
				var deathMark = unit as NodeNecronDeathMark;
				if ( deathMark != null && deathMark.data.overwatch )
					continue;

				var flayedOne = unit as NodeNecronFlayedOne;
				if ( flayedOne != null )
				{
					// Without a set target, a flayed one falls through to the nearest-enemy search
					// like any other unit.
					var targetFlayedOne = DungeonManager.GetMechanicus().data.flayedOnesTarget;
					if ( targetFlayedOne != null )
					{
						AppendStep( new StepINodeLookAt( unit, targetFlayedOne.GetCenterPosition(), degreesPerSeconds ).SetInstant() );
						continue;
					}
				}

				// A linear scan keeps the smallest distance seen; for example, enemies at 5 and 3
				// units leave the 3-unit one as closest.
				float distance = float.PositiveInfinity;
				INodeControllable closest = null;
				foreach ( var enemy in enemies )
				{
					var tempDistance = Vector3.Distance( unit.Position, enemy.Position );
					if ( distance > tempDistance )
					{
						distance = tempDistance;
						closest = enemy;
					}
				}
				// This happens only when the enemy list is empty; break then skips every remaining
				// unit, not just this one.
				if ( closest == null )
					break;

				AppendStep( new StepINodeLookAt( unit, closest.GetCenterPosition(), degreesPerSeconds ).SetInstant() );
				
			}
			yield break;
		}
	}
}

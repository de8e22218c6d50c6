/*
 * Settles a buffable node's buffs after a base attack with the given skill. Several one-shot
 * player buffs are removed through the Mechanicus player, and physical or energetic damage boosts
 * are removed only when the skill deals that damage type. The electromancer buff loses one attack
 * charge and is removed once its charges run out. Any other buff set to count down per base attack
 * gets an end-turn action and is removed when nbTurn is zero.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Data.Constants;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeBuffableEndBaseAttack : TaskItem< INodeBuffable >
	{
		#region Attributs

		private readonly ISkill skill;

		#endregion

		#region Constructors

		public TaskINodeBuffableEndBaseAttack( INodeBuffable nodeBuffable, ISkill skill ) : base( nodeBuffable )
		{
			this.skill = skill;
		}

		#endregion

		#region Methods

		public override IEnumerator Execute()
		{
			// A null node makes the task do nothing.
			if ( item == null )
				yield break;

			foreach ( var buff in item.GetBuffs().Gets() )
			{
				//#Hack Damned code quality :)
				if ( buff is BuffPlayerCantOfTheCraftUpdateDamagePhysical && skill.GetDamageType() == DamageConstant.DAMAGE_TYPE.HEALTH_PHYSICAL )
				{
					// Removal runs against the Mechanicus player rather than item, and continue
					// keeps this buff out of the countdown below.
					yield return Execute( new TaskNodePlayerBuffRemove( DungeonManager.GetMechanicus(), buff ) );
					continue;
				}

				if ( buff is BuffPlayerBenedictionOfTheOmniscienceUpdateDamageEnergetic && skill.GetDamageType() == DamageConstant.DAMAGE_TYPE.HEALTH_ENERGETIC )
				{
					yield return Execute( new TaskNodePlayerBuffRemove( DungeonManager.GetMechanicus(), buff ) );
					continue;
				}

				if ( buff is BuffPlayerIncantationOfTheIronSoulUpdateDamage )
				{
					yield return Execute( new TaskNodePlayerBuffRemove( DungeonManager.GetMechanicus(), buff ) );
					continue;
				}

				var bLitanyElect = buff as BuffPlayerLitanyOfTheElectromancerIgnoreArmor;
				if ( bLitanyElect != null )
				{
					// Looks up the matching buff in the Mechanicus player's own list; if none is
					// found, no charge is spent.
					var buffPlayer = ( (INodeBuffable)DungeonManager.GetMechanicus() ).GetBuffs().Get< BuffPlayerLitanyOfTheElectromancerIgnoreArmor >( bLitanyElect );
					if ( buffPlayer == null )
						continue;
					// With nbAttack at 1, this reaches 0 and removes the buff; with 3, it drops to
					// 2 and the buff stays.
					buffPlayer.nbAttack--;
					if ( buffPlayer.nbAttack <= 0 )
						yield return Execute( new TaskNodePlayerBuffRemove( DungeonManager.GetMechanicus(), buffPlayer ) );
					continue;
				}

				if ( buff is BuffPlayerChantOfTheRemorslessFistBreakPhysicalArmor )
				{
					yield return Execute( new TaskNodePlayerBuffRemove( DungeonManager.GetMechanicus(), buff ) );
					continue;
				}
				if ( buff is BuffPlayerShroudpsalmBreakEnergyArmor )
				{
					yield return Execute( new TaskNodePlayerBuffRemove( DungeonManager.GetMechanicus(), buff ) );
					continue;
				}

				// Verify Turn Count
				if ( buff.nbTurn == -1 )
					continue;

				// BASE_ATTACK
				if ( buff.decreaseBehaviour == Buff.DECREASE_BEHAVIOUR.BASE_ATTACK )
					yield return DecreaseTurn( item, buff );
			}
			yield break;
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

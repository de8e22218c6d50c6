/*
 * Runs a unit's move skill along a grid path as a coroutine, spending tactical points as the
 * walked distance passes the unit's maximum movement range. Execute seeds the usage counters from
 * the skill data, then runs a move task that reports each distance to OnMove. Only after that does
 * it run the base skill execution, which reads the counters through the overrides below.
 */
using System.Collections;
using ZenveVik.PathFinding;
using ZenveVik.Utils.YieldInstruction;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Attributes;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public sealed class TaskINodeSkillableSkillMoveExecute : TaskINodeSkillableSkillExecute
	{
		private readonly GridPath path;

		private float nbUse;
		private int nbUseInTurn;
		private bool forceUse;
		private ISkill skillMove;
		private float baseMovementRange;

		public TaskINodeSkillableSkillMoveExecute()
		{
		}

		public TaskINodeSkillableSkillMoveExecute(INodeSkillable nodeSkillable, GridPath path)
			: base(nodeSkillable, nodeSkillable.GetSkills().GetSkillMove())
		{
			this.path = path;
			skillMove = skill;
		}

		public TaskINodeSkillableSkillMoveExecute SetForceUse(bool value)
		{
			forceUse = value;
			return this;
		}

		public override IEnumerator Execute()
		{
			yield return new CustomWaitForNextFrame();

			// Already standing on the path's last node means there is nothing to walk, so no sound
			// plays and no points are spent.
			if (item.GridNode == path.GetLast())
			{
				yield break;
			}

			var techpriest = item as NodeTechpriest;
			if (techpriest != null)
			{
				AppendStep(new StepFmodEventPlayOneShotAttached(
					techpriest.data.info.sfxWalkStart, techpriest.gameObject));
			}

			// OnMove uses this value as the size of each distance chunk.
			baseMovementRange = item.GetAttributes().GetValue<AttributeMovementRangeMax>() * 1.0f;

			if (nbUse >= baseMovementRange)
			{
				nbUse = 0;
			}

			nbUse = skillMove.GetData().nbUse;
			nbUseInTurn = skillMove.GetData().nbUseInTurn;

			var taskMove = new TaskINodeSkillableMove(item, skill, path, OnMove);
			yield return Execute(taskMove);
			yield return base.Execute();

			if (item.Dead())
			{
				yield break;
			}

			yield return new CustomWaitForNextFrame();
		}

		private void OnMove(float distance)
		{
			// Rounds to hundredths; for example, 1.234 becomes 1.23.
			distance = Mathf.Round(distance * 100) / 100.0f;
			nbUse += distance;

			// With a range of 3, a total of exactly 3 spends nothing, while 3.5 spends one point,
			// leaves 0.5 and raises nbUseInTurn by one.
			while (nbUse > baseMovementRange)
			{
				nbUse -= baseMovementRange;
				nbUseInTurn++;

				if (item.CanUseTacticalPoint())
				{
					AddAction(new ActionNodePlayerTacticalPointSpend(item.GetNodePlayer(), item, 1, true));
				}
			}
		}

		/// <summary>
		/// Returns zero because points are charged per range chunk in OnMove instead.
		/// </summary>
		protected override int GetTacticalPointCost()
		{
			return 0;
		}

		protected override float GetNbUse()
		{
			return nbUse;
		}

		protected override int GetNbUseInTurn()
		{
			// Forcing use reports the base class count in place of the distance-derived one.
			if (forceUse)
			{
				return base.GetNbUseInTurn();
			}

			return nbUseInTurn;
		}

		protected override bool DisplaySpendTacticalPoint()
		{
			return false;
		}
	}
}

/*
 * Gives a player a buff and spreads it to the player's active buffable nodes. The buff is first
 * added to the player itself. A buff that decreases per timeline turn also gets its own turn entry
 * on the timeline, and is then applied to nodes with their own timeline handling switched off. A
 * BuffPlayerOnly buff stops after the player; any other buff reaches each node that meets every
 * constraint, or every node when no constraints are given.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Buffs;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Saves;
using System.Collections;
using System.Collections.Generic;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskNodePlayerBuffAdd : TaskItem<NodePlayer>, ITaskInstant, ITask
	{
		private INodeBuffable playerBuffable;

		private readonly Buff buff;

		private List<TargetSearchConstraint> constraints;

		/// <summary>
		/// Set once a timeline buff is seen, so the per-node tasks below skip timeline handling.
		/// </summary>
		private bool isTimelineBuff;

		public TaskNodePlayerBuffAdd(NodePlayer nodePlayer, Buff buff, List<TargetSearchConstraint> constraints = null) : base(nodePlayer)
		{
			playerBuffable = nodePlayer;
			this.buff = buff;
			this.constraints = constraints;
		}

		public override IEnumerator Execute()
		{
			yield return Execute(new TaskINodeBuffableAdd(playerBuffable, buff));
			if (buff.decreaseBehaviour == Buff.DECREASE_BEHAVIOUR.TIMELINE_TURN)
			{
				isTimelineBuff = true;
				yield return TimelineBuff();
			}
			if (buff is BuffPlayerOnly)
			{
				yield break;
			}
			foreach (INodeBuffable allActive in SearchINodeBuffableFactory.GetAllActive(item))
			{
				// Held in a local that the constraint lambda captures.
				INodeBuffable tmpTarget = allActive;
				if (constraints == null || constraints.TrueForAll((TargetSearchConstraint c) => c.IsValid(tmpTarget)))
				{
					TaskNodePlayerBuffApply task = new TaskNodePlayerBuffApply(item, buff, tmpTarget.Get());
					if (isTimelineBuff)
					{
						task.DisableTimelineBuff();
					}
					yield return Execute(task);
				}
			}
		}

		private IEnumerator TimelineBuff()
		{
			// Only a BuffPlayer gets a timeline entry; other buffs end here with no entry.
			BuffPlayer buffPlayer = buff as BuffPlayer;
			if (buffPlayer == null)
			{
				yield break;
			}
			ITurnEntity turnEntity = BattleManager.TurnManager.GetCurrentTurnEntity();
			if (turnEntity != null)
			{
				int initiative = turnEntity.GetInitiative();
				int nbTurn = buff.nbTurn;
				// For a delayed current entity the buff goes before the end-of-turn entity, with
				// its initiative plus one, e.g. 5 gives 6.
				if (turnEntity.IsDelayed)
				{
					turnEntity = BattleManager.TurnManager.GetTurnEntityEndTurn();
					initiative = turnEntity.GetInitiative() + 1;
				}
				TurnEntityTimelineBuffPlayer turnEntityTimelineBuffPlayer = new TurnEntityTimelineBuffPlayer(item.GetPlayer().Faction.type, buffPlayer, initiative, nbTurn);
				AddAction(new ActionTurnEntityAddBefore(BattleManager.TurnManager, turnEntityTimelineBuffPlayer, turnEntity));
			}
		}
	}
}

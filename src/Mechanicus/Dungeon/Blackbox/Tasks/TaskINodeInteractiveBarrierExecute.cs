/*
 * Advances a timed barrier by one turn. It works out whether the barrier is in its first or second
 * phase now and on the previous turn, queues the execute action, and runs the enable or disable
 * task only when the phase changed. The first phase is the active one when activatedAtFirst is
 * set, otherwise the inactive one. Phase lengths come from nbTurnActive and nbTurnDeactive.
 */
using System.Collections;

using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;

namespace Mechanicus.Dungeon.Blackbox.Tasks;

public class TaskINodeInteractiveBarrierExecute : TaskINodeInteractive<NodeBarrier>
{
	public static bool CanExecute(INodeInteractive nodeInteractive)
	{
		return true;
	}

	public override IEnumerator Execute()
	{
		bool oldCategoryIsFirst = IsFirstCategory(GetNbFullTurnSinceLastEnable() - 1);
		bool currentCategoryIsFirst = IsFirstCategory(GetNbFullTurnSinceLastEnable());
		// With no recorded enable turn, the old phase is forced to differ from the phase at turn
		// 1, so a switch into that phase is always applied.
		if (!nodeInteractive.data.nbTurnWhenLastEnable.HasValue)
		{
			currentCategoryIsFirst = IsFirstCategory(1);
			oldCategoryIsFirst = !currentCategoryIsFirst;
		}
		AddAction(new ActionNodeBarrierExecute(nodeInteractive));
		if (oldCategoryIsFirst == currentCategoryIsFirst)
		{
			yield break;
		}
		// The phase matches activatedAtFirst exactly when the barrier should be up: first phase
		// with activatedAtFirst set, or second phase without it.
		if (currentCategoryIsFirst == nodeInteractive.data.activatedAtFirst)
		{
			TaskINodeInteractiveBarrierEnable task = new TaskINodeInteractiveBarrierEnable();
			task.SetINodeInteractive(nodeInteractive);
			yield return Execute(task);
		}
		else
		{
			TaskINodeInteractiveBarrierDisable task2 = new TaskINodeInteractiveBarrierDisable();
			task2.SetINodeInteractive(nodeInteractive);
			yield return Execute(task2);
		}
	}

	private int GetNbFullTurnSinceLastEnable()
	{
		// With no recorded enable turn, the count runs from turn zero.
		if (!nodeInteractive.data.nbTurnWhenLastEnable.HasValue)
		{
			return BattleManager.TurnManager.GetTurnNumber();
		}
		return BattleManager.TurnManager.GetTurnNumber() - nodeInteractive.data.nbTurnWhenLastEnable.Value;
	}

	private int GetFirstCategoryNbTurn()
	{
		if (nodeInteractive.data.activatedAtFirst)
		{
			return nodeInteractive.data.nbTurnActive;
		}
		return nodeInteractive.data.nbTurnDeactive;
	}

	private int GetSecondCategoryNbTurn()
	{
		if (nodeInteractive.data.activatedAtFirst)
		{
			return nodeInteractive.data.nbTurnDeactive;
		}
		return nodeInteractive.data.nbTurnActive;
	}

	private bool IsFirstCategory(int nbFullTurn)
	{
		bool isFirstCategory = true;
		int secondCategoryNbChange = 0;
		// Counts turns within the current phase and flips once the count passes that phase's
		// length. With a first length of 2 and a second of 3, nbFullTurn 0-2 is first, 3-5 second
		// and 6-7 first again. A negative input skips the loop and reports first.
		for (int i = 0; i <= nbFullTurn; i++)
		{
			int nbTurn = GetFirstCategoryNbTurn();
			if (!isFirstCategory)
			{
				nbTurn = GetSecondCategoryNbTurn();
			}
			if (secondCategoryNbChange > nbTurn)
			{
				isFirstCategory = !isFirstCategory;
				secondCategoryNbChange -= nbTurn;
			}
			secondCategoryNbChange++;
		}
		return isFirstCategory;
	}
}

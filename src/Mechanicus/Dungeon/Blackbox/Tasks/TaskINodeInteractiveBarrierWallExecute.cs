/*
 * Advances a barrier wall that alternates between two phases as turns pass. Execute always queues
 * the wall's execute action, then compares the phase for the previous elapsed turn count with the
 * phase for the current one. Only when they differ does it run the enable or disable task for this
 * node. The first phase is whichever state the wall starts in, and its length comes from
 * nbTurnActive or nbTurnDeactive to match.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using DG.Tweening;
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

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskINodeInteractiveBarrierWallExecute : TaskINodeInteractive<NodeBarrierWall>
	{
		public TaskINodeInteractiveBarrierWallExecute()
		{
		}

        /// <summary>
        /// No condition applies: this node may always execute.
        /// </summary>
        public static bool CanExecute(INodeInteractive nodeInteractive)
        {
            return true;
        }

		public override IEnumerator Execute()
		{
            bool oldCategoryIsFirst = IsFirstCategory(GetNbFullTurnSinceLastEnable() - 1);
            bool currentCategoryIsFirst = IsFirstCategory(GetNbFullTurnSinceLastEnable());

            // With no recorded enable turn, the previous phase is forced to differ from the
            // current one, so a switch task always runs.
            if (nodeInteractive.data.nbTurnWhenLastEnable == null)
            {
                currentCategoryIsFirst = IsFirstCategory(1);
                oldCategoryIsFirst = !currentCategoryIsFirst;
            }

            AddAction(new ActionNodeBarrierWallExecute(nodeInteractive));

            if (oldCategoryIsFirst == currentCategoryIsFirst)
                yield break;

            // The current phase matches the starting phase exactly when the wall should be active,
            // so equality means enable: the first phase is active when activatedAtFirst is true,
            // and the second phase is active otherwise.
            if (currentCategoryIsFirst == nodeInteractive.data.activatedAtFirst)
            {
                TaskINodeInteractiveBarrierWallEnable task = new TaskINodeInteractiveBarrierWallEnable();
                task.SetINodeInteractive(nodeInteractive);
                yield return Execute(task);
            }
            else
            {
                TaskINodeInteractiveBarrierWallDisable task = new TaskINodeInteractiveBarrierWallDisable();
                task.SetINodeInteractive(nodeInteractive);
                yield return Execute(task);
            }
        }

        /// <summary>
        /// Turns since the recorded enable turn, or the raw turn number when none is recorded.
        /// </summary>
        private int GetNbFullTurnSinceLastEnable()
        {
            if (nodeInteractive.data.nbTurnWhenLastEnable == null)
            {
                return BattleManager.TurnManager.GetTurnNumber();
            }

            return BattleManager.TurnManager.GetTurnNumber() - nodeInteractive.data.nbTurnWhenLastEnable.Value;
        }

        private int GetFirstCategoryNbTurn()
        {
            if (nodeInteractive.data.activatedAtFirst)
                return nodeInteractive.data.nbTurnActive;
            return nodeInteractive.data.nbTurnDeactive;
        }

        private int GetSecondCategoryNbTurn()
        {
            if (nodeInteractive.data.activatedAtFirst)
                return nodeInteractive.data.nbTurnDeactive;
            return nodeInteractive.data.nbTurnActive;
        }

        /// <summary>
        /// Walks turn by turn from 0 up to nbFullTurn and flips the phase once the counter exceeds
        /// the current phase's length. With a first length of 2 and a second of 1, inputs 0 to 2
        /// give true, 3 gives false and 4 gives true. A negative input skips the loop and gives
        /// true.
        /// </summary>
        private bool IsFirstCategory(int nbFullTurn)
        {
            bool isFirstCategory = true;
            int turn = 0;

            for (int i = 0; i <= nbFullTurn; i++)
            {
                int nbTurnToCompareCategory = GetFirstCategoryNbTurn();
                if (!isFirstCategory)
                {
                    nbTurnToCompareCategory = GetSecondCategoryNbTurn();
                }

                if (turn > nbTurnToCompareCategory)
                {
                    isFirstCategory = !isFirstCategory;
                    turn = turn - nbTurnToCompareCategory;
                }

                turn++;
            }

            return isFirstCategory;
        }
    }
}

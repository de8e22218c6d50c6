/*
 * Lowers every raised living metal block back to height 0, then waits until each lowering action
 * has called back. Blocks at 0 or below get no action. When none is raised, nbMetalToRaise stays 0
 * and the wait ends at once.
 */
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using System.Collections;
using System.Collections.Generic;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Timelines;
using ZenveVik.Utils.YieldInstruction;
using UnityEngine;
using ZenveVik.Utils;
using ZenveVik.Engine3D;
using ZenveVik.PathFinding;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskLivingMetalReset : Task
	{
		/// <summary>
		/// Counts callbacks from the lowering actions; Execute compares it with nbMetalToRaise.
		/// </summary>
		int nbMetalRaiseEnded;
		int nbMetalToRaise;

		public TaskLivingMetalReset() : base()
		{
		}

		public override IEnumerator Execute()
		{
			HashSet<LivingMetal> livingMetals = Search.LivingMetals.GetAll();
			nbMetalToRaise = 0;
			foreach (LivingMetal livingMetal in livingMetals)
			{
				if (livingMetal.data.height > 0)
				{
					AddAction(new ActionLivingMetalRaiseTo(livingMetal, 0, 6, OnMetalRaiseEnded));
					nbMetalToRaise++;
				}
			}
			yield return new WaitUntil(() => nbMetalRaiseEnded >= nbMetalToRaise);
		}

		void OnMetalRaiseEnded()
		{
			nbMetalRaiseEnded++;
		}
	}
}

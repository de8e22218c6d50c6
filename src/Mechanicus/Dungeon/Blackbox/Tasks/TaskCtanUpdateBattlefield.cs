/*
 * Looks up the C'tan node, moves its lift through stages according to remaining health, then makes
 * the area outside the map unwalkable once the lift has left step 0. UpdateLift runs before
 * UpdatePathfinding, so the pathfinding check sees any liftStep just raised. When loading a save,
 * health is not read at all: the lift objects are replayed to match the stored step.
 */
using ZenveVik.AssetLibrary;
using ZenveVik.PathFinding;
using Mechanicus.Data.Entities;
using Mechanicus.Data.Libraries;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Blackbox.GameEffects;
using Mechanicus.Dungeon.Config;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using System.Collections;
using UnityEngine;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskCtanUpdateBattlefield : Task
	{
		private NodeNecronCtan nodeCtan;

		/// <summary>
		/// True when rebuilding the battlefield from a save; passed to every lift Activate and
		/// Deactivate call.
		/// </summary>
		private bool loading;

		public TaskCtanUpdateBattlefield(bool loading = false)
		{
			this.loading = loading;
		}

		public override IEnumerator Execute()
		{
			// Without a C'tan node on the level the task ends having changed nothing.
			nodeCtan = SearchINodeDestroyableFactory.GetNodeCtan();
			if (nodeCtan == null)
			{
				yield break;
			}
			yield return UpdateLift();
			yield return UpdatePathfinding();
		}

		private IEnumerator UpdatePathfinding()
		{
			// Any step above 0 blocks the outside area, both on load and during play.
			if (nodeCtan.data.liftStep != 0 && !(nodeCtan.areaOutsideMap == null))
			{
				foreach (GridNode gridNode in nodeCtan.areaOutsideMap.data.gridNodes)
				{
					Apply(new GameEffectGridNodeWalkable(gridNode, false, false));
				}
				// Forces the queued walkable changes into the graph now, so later pathing in this
				// turn already avoids the area.
				AstarPath.active.FlushGraphUpdates();
			}
			yield break;
		}

		private IEnumerator UpdateLift()
		{
			if (loading)
			{
				NodeNecronCtanLift introLift = GetLift(0);
				NodeNecronCtanLift savedLift = GetLift(nodeCtan.data.liftStep);
				// The intro lift is switched on and off before the saved lift is activated; when
				// liftStep is 0 the saved lift is the intro lift, so it ends active.
				introLift.Activate(loading);
				introLift.Deactivate(loading);
				savedLift.Activate(loading);
				if (nodeCtan.data.liftStep > 0)
				{
					base.AppendStep(new StepSoundStartCtanLiftFalling(), null, null);
				}
			}
			else if (nodeCtan.data.isActivated)
			{
				int healthMax = nodeCtan.data.life.GetRawMax(EntityLife.TYPE.HEALTH);
				int health = nodeCtan.data.life.Get(EntityLife.TYPE.HEALTH);
				if (healthMax != 0)
				{
					// For example 50 of 100 health gives 0.5, which passes the 0.66 test, so step
					// is 2; 30 of 100 gives 0.3 and step 3; anything above 0.66 stays at 1.
					float healthRatio = (float)health / healthMax;
					int step = 1;
					if (healthRatio <= 1f)
					{
						step = 1;
					}
					if (healthRatio <= 0.66f)
					{
						step = 2;
					}
					if (healthRatio <= 0.33f)
					{
						step = 3;
					}
					// Steps only rise; healing back over a threshold never moves the lift back.
					if (step > nodeCtan.data.liftStep)
					{
						NodeNecronCtanLift currentLift = GetLift(nodeCtan.data.liftStep);
						NodeNecronCtanLift nextLift = GetLift(step);
						if (!(currentLift == null) && !(nextLift == null))
						{
							// On the first move from step 0 the intro lift is activated before it
							// is deactivated, as the loading path does.
							if (nodeCtan.data.liftStep == 0)
							{
								currentLift.Activate(loading);
							}
							currentLift.Deactivate(loading);
							nextLift.Activate(loading);
							if (nodeCtan.data.liftStep == 0 && step > 0)
							{
								base.AppendStep(new StepSoundStartCtanLiftFalling(), null, null);
								base.AppendStep(new StepFmodEventPlayOneShot("event:/Ambiance/M_Amb_CTHAN_Ascenceur_Decroche", 0f), null, null);
							}
							// Saved only when both lifts exist; otherwise liftStep is unchanged
							// and a later run tries again.
							nodeCtan.data.liftStep = step;
						}
					}
				}
			}
			yield break;
		}

		/// <summary>
		/// Maps steps 0 to 3 onto the lift fields; any other value yields null.
		/// </summary>
		private NodeNecronCtanLift GetLift(int step)
		{
			if (step == 0)
			{
				return nodeCtan.liftIntro;
			}
			if (step == 1)
			{
				return nodeCtan.lift1;
			}
			if (step == 2)
			{
				return nodeCtan.lift2;
			}
			if (step != 3)
			{
				return null;
			}
			return nodeCtan.lift3;
		}
	}
}

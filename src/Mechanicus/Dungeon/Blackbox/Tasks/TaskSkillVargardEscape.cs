/*
 * Teleports the caster to a safer spot. It first looks for a walkable node within 5 units of any
 * living allied cryptek and takes the one whose nearest enemy is farthest away. If there is none,
 * it picks a random walkable node more than half the maximum distance from the enemies' average
 * position. If that also finds nothing, the task stops before any teleport step. Otherwise it
 * queues a phase-out, the teleport action with a state refresh, then the teleport view, camera
 * centering and phase-in.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using System.Linq;
using UnityEngine;
using ZenveVik.Engine3D;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Blackbox.Actions;
using Mechanicus.Dungeon.Data;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Mechanicus.Dungeon.Timelines;
using Mechanicus.Dungeon.Vfxs;
using ZenveVik.AssetLibrary;
using Mechanicus.Dungeon.Data.Libraries;

namespace Mechanicus.Dungeon.Blackbox.Tasks
{
	public class TaskSkillVargardEscape : TaskINodeSkillableSkillExecute
	{
		public TaskSkillVargardEscape ()
		{

		}

		public TaskSkillVargardEscape (INodeSkillable nodeSkillable, ISkill skill) : base (nodeSkillable, skill)
		{

		}

		override public IEnumerator Execute ()
		{
			yield return base.Execute ();

			GridNode selected = FindGridNodeNearCryptek ();
			if (selected == null) {
				// go to opposite side
				IList<INodeDestroyable> enemies = SearchINodeDestroyableFactory.GetAllEnemyActiveAlive (
					                                  item as INodeDestroyable);
				Vector3 center = Vector3.zero;
				foreach (INodeDestroyable enemy in enemies) {
					center += enemy.Position;
				}
				center /= enemies.Count;

				List<GridNode> activeNodes = BattleManager.GridManager.GetGrid ((item as INodeControllable).GetGrid ())
					.GetNodes ().Where (p => p.Walkable).ToList ();
				float maxDistance = 0;
				foreach (GridNode node in activeNodes) {
					// Finds the largest distance from the enemy center to any walkable node, used
					// below as the range scale.
					float dist = Vector3.Distance (center, node.Position);
					if (dist > maxDistance) {
						maxDistance = dist;
					}
				}

				// Keeps only the far half: if the farthest node is 12 units away, only nodes more
				// than 6 units from the enemy center remain.
				activeNodes = activeNodes.Where (p => Vector3.Distance (center, p.Position) > maxDistance / 2).ToList ();
				// Random.Range with ints excludes the upper bound; an empty list yields null
				// here.
				selected = activeNodes.Count > 0 ? activeNodes [UnityEngine.Random.Range (0, activeNodes.Count)] : null;
				if (selected == null) {
					yield break;
				}
			}

			// The wait uses the same 0.4 value as the phase step, before the teleport is shown.
			AppendStep (new StepNodeNecronsPhaseShifting (item.Get (), 0.4f, 0));
			AppendStep (new StepWait (0.4f));

			// The teleport action and state refresh come before the teleport view steps, so the
			// logical move is recorded first.
			AddAction (new ActionINodeTeleport (item, selected.Position, true));
			yield return Execute (new TaskNodeRefreshState (item.Get (), true, true));

			AppendStep (new StepINodeTeleport (item.Get (), selected.Position));
			AppendStep (new StepCameraCenter (BattleManager.engine3D.containerCamera, item.Position,
			                                  2));

			AppendStep (new StepNodeNecronsPhaseShifting (item.Get (), 0.4f, 1));
			AppendStep (new StepWait (0.4f));
		}

		/// <summary>
		/// Returns null when there are no living allied crypteks or no walkable node within 5 units
		/// of any of them; otherwise returns the choice made by GetSafest.
		/// </summary>
		GridNode FindGridNodeNearCryptek ()
		{
			IList<INodeControllable> friends = SearchINodeControllableFactory.GetAllAllyActiveAlive (item.GetPlayer ());

			List<GridNode> crypteks = friends.ToList ().FindAll (n => (n is NodeNecronCryptek)).ConvertAll (n => n.GridNode); 
			if (crypteks.Count <= 0) {
				return null;
			}

			List<GridNode> activeNodes = BattleManager.GridManager.GetGrid ((item as INodeControllable).GetGrid ())
				.GetNodes ().ToList ();

			// Distance is measured to the nearest cryptek: a node 3 units from one cryptek and 8
			// from another scores 3 and is kept.
			activeNodes = activeNodes.FindAll (n => n.Walkable && GetMinDistance (n, crypteks) < 5f);
			if (activeNodes.Count <= 0) {
				return null;
			}

			return GetSafest (activeNodes);
		}

		/// <summary>
		/// Returns float.MaxValue for an empty list; the caller has already returned for that case.
		/// </summary>
		float GetMinDistance (GridNode node, List<GridNode> nodes)
		{
			float min = float.MaxValue;
			foreach (GridNode n in nodes) {
				float dist = Vector3.Distance (node.Position, n.Position);
				if (dist < min) {
					min = dist;
				}
			}

			return min;
		}

		/// <summary>
		/// Maximin choice: each node is scored by its distance to the closest living enemy, and the
		/// highest score wins. Because the comparison is strict, the earlier node wins a tie. With
		/// no enemies, every score stays float.MaxValue, so the first node is chosen.
		/// </summary>
		GridNode GetSafest (List<GridNode> nodes)
		{
			GridNode selected = null;
			float maxMinDistance = 0;

			IList<INodeControllable> enemies = SearchINodeControllableFactory.GetAllEnemyActiveAlive (
				                                   item.GetPlayer ());
			foreach (GridNode node in nodes) {
				float min = float.MaxValue;
				foreach (INodeControllable enemy in enemies) {
					min = Mathf.Min (min, Vector3.Distance (node.Position, enemy.Position));
				}

				if (min > maxMinDistance) {
					maxMinDistance = min;
					selected = node;
				}
			}

			return selected;
		}
	}
}

/*
 * Predicates and point amounts for tactical-point collectables. A collectable counts only while
 * Active: CanBeCollected and IsProps both require that, and IsDeactiveProps picks props that are
 * not active. The GetTacticalPointCollectable overloads cap the points gained by GetEmptyCognition
 * and by what the collectable holds.
 */
using Mechanicus.Dungeon.Entities;
using UnityEngine;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchINodeTacticalPointCollectableConstraints
	{

		private static bool IsActive(INodeTacticalPointCollectable nodeCollectable)
		{
			return nodeCollectable.Active;
		}

		public static bool CanBeCollected(INodeTacticalPointCollectable nodeCollectable)
		{
			if (!IsActive(nodeCollectable)) return false;

			return nodeCollectable.CanBeCollected();
		}

		public static int GetTacticalPointCollectable(INodeHacker nodeHacker, INodeTacticalPointCollectable nodeCollectable)
		{
			// A collectable that cannot be collected, or a hacker that cannot collect, yields 0
			// points rather than an error.
			if (!CanBeCollected(nodeCollectable)) return 0;
			if (!nodeHacker.CanCollect()) return 0;

			var emptyCognition = SearchNodePlayerConstraints.GetEmptyCognition();
			// Caps by the hacker's remaining collects this turn. For example, empty cognition 5, a
			// maximum of 3 per turn and 1 collect done give 2.
			emptyCognition = Mathf.Clamp(emptyCognition, 0, nodeHacker.GetMaxCollectPerTurn() - nodeHacker.GetNbCollect());

			// Then caps by the collectable's own points: 2 against 4 points gives 2, and 2 against
			// 1 point gives 1.
			return Mathf.Clamp(emptyCognition, 0, nodeCollectable.GetTacticalPoint());
		}

		/// <summary>
		/// This overload skips the Active, CanBeCollected and per-turn checks. It caps only by
		/// empty cognition and by the collectable's points, and never reads nodePlayer.
		/// </summary>
		public static int GetTacticalPointCollectable(NodePlayer nodePlayer, INodeTacticalPointCollectable nodeCollectable)
		{
			var emptyCognition = SearchNodePlayerConstraints.GetEmptyCognition();
			return Mathf.Clamp(emptyCognition, 0, nodeCollectable.GetTacticalPoint());
		}

		public static bool IsProps(INodeTacticalPointCollectable nodeCollectable)
		{
			if (!IsActive(nodeCollectable))
				return false;

			return nodeCollectable.IsProps();
		}


		public static bool IsDeactiveProps(INodeTacticalPointCollectable nodeCollectable)
		{
			if (IsActive(nodeCollectable))
				return false;

			return nodeCollectable.IsProps();
		}
	}
}

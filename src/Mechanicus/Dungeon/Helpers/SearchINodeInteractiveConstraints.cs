/*
 * Predicates for searches over interactive nodes. Each auto-execute check requires the node's
 * trigger flag to be set and the trigger not to have fired yet, then applies the general
 * CanExecute test.
 */
namespace Mechanicus.Dungeon.Helpers
{
	using Dungeon.Entities;

	public static class SearchINodeInteractiveConstraints
	{
		public static bool IsActive(INodeInteractive nodeInteractive)
		{
			return nodeInteractive.IsActive();
		}

		public static bool CanAutoExecuteWhenAwakeGaugeIncreased(INodeInteractive nodeInteractive)
		{
			if (!nodeInteractive.AutoExecuteWhenAwakeGaugeIncreased())
			{
				return false;
			}

			if (nodeInteractive.HasAutoExecuteWhenAwakeGaugeIncreased)
			{
				return false;
			}

			if (!CanExecute(nodeInteractive))
			{
				return false;
			}

			return true;
		}

		public static bool CanAutoExecuteWhenEnterRoom(INodeInteractive nodeInteractive)
		{
			if (!nodeInteractive.AutoExecuteWhenEnterRoom())
			{
				return false;
			}

			if (nodeInteractive.HasAutoExecuteWhenEnterRoom)
			{
				return false;
			}

			if (!CanExecute(nodeInteractive))
			{
				return false;
			}

			return true;
		}

		public static bool CanExecute(INodeInteractive nodeInteractive)
		{
			if (nodeInteractive == null)
			{
				return false;
			}

			if (!nodeInteractive.IsActive())
			{
				return false;
			}

			// A maximum of -1 or lower means there is no limit. Otherwise, a maximum of 3 with 3
			// executions already done blocks any further use.
			if (nodeInteractive.GetMaxExecution() > -1 && nodeInteractive.GetCurrentExecution() >= nodeInteractive.GetMaxExecution())
			{
				return false;
			}

			// As the last step, the node's own rule is fetched as a delegate and called with the
			// node itself.
			if (!nodeInteractive.CanExecute().Invoke(nodeInteractive))
			{
				return false;
			}

			return true;
		}
	}
}

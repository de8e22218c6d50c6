/*
 * Shortcuts that build and run searches over interactive nodes, each returning a fresh result
 * list.
 */
namespace Mechanicus.Dungeon.Helpers
{
	using JetBrains.Annotations;
	using System.Collections.Generic;
	using Dungeon.Entities;

	public static class SearchINodeInteractiveFactory
	{
		public static IList<INodeInteractive> GetAll()
		{
			// Adds no constraints, so every registered interactive node is returned.
			SearchINodeInteractive search = new SearchINodeInteractive();
			search.Start();
			return search.GetResult();
		}

		public static IList<INodeInteractive> GetAllActiveCanExecute()
		{
			SearchINodeInteractive search = new SearchINodeInteractive();
			search.AddConstraint(SearchINodeInteractiveConstraints.IsActive);
			search.AddConstraint(SearchINodeInteractiveConstraints.CanExecute);
			search.Start();
			return search.GetResult();
		}

		public static IList<INodeInteractive> GetAllActivableAtEnterRoom()
		{
			SearchINodeInteractive search = new SearchINodeInteractive();
			search.AddConstraint(SearchINodeInteractiveConstraints.IsActive);
			// Keeps nodes set to auto-execute on room entry that have not yet done so and can
			// still execute.
			search.AddConstraint(SearchINodeInteractiveConstraints.CanAutoExecuteWhenEnterRoom);
			search.Start();
			return search.GetResult();
		}
	}
}

/*
 * Search source for interactive nodes: it pulls every registered interactive node and Check
 * accepts each one, so only the constraints added by callers filter the result.
 */
namespace Mechanicus.Dungeon.Helpers
{
	using UnityEngine;

	using System.Collections.Generic;
	using Dungeon.Entities;
	using static Mechanicus.Dungeon.Config.Search;

	public class SearchINodeInteractive : Search<INodeInteractive>
	{
		public SearchINodeInteractive() : base()
		{
		}

		protected override IEnumerable<INodeInteractive> GetObjects()
		{
			return INodeInteractives.GetAll();
		}

		protected override bool Check(INodeInteractive obj)
		{
			return true;
		}
	}
}

/*
 * Static queries over skill-bearing nodes. It offers a copied list of all of them, the ones
 * passing SearchAllConstraints.Active through a SearchINodeSkillable run, and the servoskulls
 * reached through one node's equipment.
 */
using System.Collections.Generic;
using static Mechanicus.Dungeon.Config.Search;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Data.Equipments;

namespace Mechanicus.Dungeon.Helpers
{
	public static class SearchINodeSkillableFactory
	{
		public static ICollection<INodeSkillable> GetAll()
		{
			return new List<INodeSkillable>(INodeSkillables.GetAll());
		}

		public static IList<INodeSkillable> GetAllActive()
		{
			var search = new SearchINodeSkillable();
			search.AddConstraint(SearchAllConstraints.Active);
			search.Start();
			return search.GetResult();
		}

		public static IEnumerable<NodeServoskull> GetServoskulls(INodeSkillable nodeSkillable)
		{
			// A null node, or one whose GetEquipments is null, yields an empty sequence. Because
			// this is an iterator, the check runs only when the caller starts enumerating.
			if (nodeSkillable == null || nodeSkillable.GetEquipments() == null) yield break;


			// Only EquipmentBehaviourServoskull equipments are visited. One whose GetData returns
			// null is skipped.
			foreach (var equipmentServoSkull in nodeSkillable.GetEquipments().Gets<EquipmentBehaviourServoskull>())
			{
				var servoskullData = equipmentServoSkull.GetData<EquipmentBehaviourServoskullData>();
				if (servoskullData == null) continue;
				yield return servoskullData.Servoskull;
			}
		}
	}
}

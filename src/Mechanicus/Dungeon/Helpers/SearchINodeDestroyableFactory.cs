/*
 * Builds ready-made queries over destroyable nodes. Each helper creates a fresh search, adds
 * activity, life, targeting or faction constraints, runs Start and returns the result list. The
 * lookup helpers scan the output of GetAllActiveAlive in order and return the first match or a
 * count. They rerun the full search on every call.
 */
namespace Mechanicus.Dungeon.Helpers
{
	using JetBrains.Annotations;
	using System.Collections.Generic;
	using Dungeon.Entities;

	public static class SearchINodeDestroyableFactory
	{
		public static ICollection<INodeDestroyable> GetAll()
		{
			// Copies the configured registry, so callers get a list they can modify, with no
			// activity or life filter applied.
			return new List<INodeDestroyable>(Dungeon.Config.Search.INodeDestroyables.GetAll());
		}

		public static IList<INodeDestroyable> GetAllActive()
		{
			SearchINodeDestroyable search = new SearchINodeDestroyable();
			// Both the destroyable-specific active check and the generic active check are applied.
			// A node must pass every added constraint to be kept.
			search.AddConstraint(SearchINodeDestroyableConstraints.Active);
			search.AddConstraint(SearchAllConstraints.Active);
			search.Start();
			return search.GetResult();
		}

		public static IList<INodeDestroyable> GetAllActiveAlive()
		{
			SearchINodeDestroyable search = new SearchINodeDestroyable();
			search.AddConstraint(SearchINodeDestroyableConstraints.NotDead);
			search.AddConstraint(SearchINodeDestroyableConstraints.Active);
			search.AddConstraint(SearchAllConstraints.Active);
			search.Start();
			return search.GetResult();
		}

		public static IList<INodeDestroyable> GetAllTargetable()
		{
			SearchINodeDestroyable search = new SearchINodeDestroyable();
			search.AddConstraint(SearchINodeDestroyableConstraints.Active);
			search.AddConstraint(SearchAllConstraints.Active);
			// Adds the Targetable check on top of the two active checks.
			search.AddConstraint(SearchINodeDestroyableConstraints.Targetable);
			search.Start();
			return search.GetResult();
		}

		public static IList<INodeDestroyable> GetAllReviveable()
		{
			SearchINodeDestroyable search = new SearchINodeDestroyable();
			search.AddConstraint(SearchAllConstraints.Active);
			search.AddConstraint(SearchINodeDestroyableConstraints.Active);
			// Dead and Revivable together keep only nodes that are dead yet marked as revivable.
			search.AddConstraint(SearchINodeDestroyableConstraints.Dead);
			search.AddConstraint(SearchINodeDestroyableConstraints.Revivable);
			search.Start();
			return search.GetResult();
		}

		/// <summary>
		/// Extension form that looks up the node's own player and returns the nodes hostile to that
		/// player.
		/// </summary>
		public static IList<INodeDestroyable> GetAllEnemyActiveAlive(this INodeDestroyable nodeControllable)
		{
			return GetAllEnemyActiveAlive(nodeControllable.GetPlayer());
		}

		public static IList<INodeDestroyable> GetAllActiveAlive(Player player)
		{
			SearchINodeDestroyable search = new SearchINodeDestroyable(player);
			search.AddConstraint(Faction.RELATION_TYPE.SAME);
			search.AddConstraint(SearchAllConstraints.NotDead);
			search.AddConstraint(SearchAllConstraints.Active);
			search.Start();
			return search.GetResult();
		}

		public static IList<INodeDestroyable> GetAllEnemyActiveAlive(Player player)
		{
			SearchINodeDestroyable search = new SearchINodeDestroyable(player);
			search.AddConstraint(Faction.RELATION_TYPE.HOSTILE);
			search.AddConstraint(SearchAllConstraints.NotDead);
			search.AddConstraint(SearchAllConstraints.Active);
			search.Start();
			return search.GetResult();
		}

		/// <summary>
		/// Unlike GetAllEnemyActiveAlive, this adds no life constraint, so active hostile nodes are
		/// returned even when dead.
		/// </summary>
		public static IList<INodeDestroyable> GetAllEnemyActive(Player player)
		{
			SearchINodeDestroyable search = new SearchINodeDestroyable(player);
			search.AddConstraint(Faction.RELATION_TYPE.HOSTILE);
			search.AddConstraint(SearchAllConstraints.Active);
			search.Start();
			return search.GetResult();
		}

		public static bool HasNecronLord()
		{
			// Stops at the first active living node that reports itself as a lord, and returns
			// false when there is none.
			foreach (INodeDestroyable nodeDestroyable in GetAllActiveAlive())
			{
				if (nodeDestroyable.IsNecronLord())
				{
					return true;
				}
			}
			return false;
		}

		public static int GetNbCtanFireballStatic()
		{
			int nb = 0;

			// Counts with an is test, so nodes of types derived from the fireball type are counted
			// too.
			foreach (INodeDestroyable nodeDestroyable in GetAllActiveAlive())
			{
				if (nodeDestroyable is NodeNecronCtanFireballStatic)
				{
					++nb;
				}
			}
			return nb;
		}

		public static int GetNbCtanFireballMoveable()
		{
			int nb = 0;

			foreach (INodeDestroyable nodeDestroyable in GetAllActiveAlive())
			{
				if (nodeDestroyable is NodeNecronCtanFireballMoveable)
				{
					++nb;
				}
			}
			return nb;
		}

		public static NodeNecronLordEkropis GetNodeLordEkropis()
		{
			foreach (INodeDestroyable nodeDestroyable in GetAllActiveAlive())
			{
				// The as-cast yields null for other types, so the loop skips them. It returns the
				// first matching lord, or null when that lord is absent, dead or inactive.
				var val = nodeDestroyable as NodeNecronLordEkropis;

				if (val != null)
				{
					return val;
				}
			}
			return null;
		}

		public static NodeNecronLordAgrolekh GetNodeLordAgrolekh()
		{
			foreach (INodeDestroyable nodeDestroyable in GetAllActiveAlive())
			{
				var val = nodeDestroyable as NodeNecronLordAgrolekh;

				if (val != null)
				{
					return val;
				}
			}
			return null;
		}

		public static NodeNecronLordUbjao GetNodeLordUbjao()
		{
			foreach (INodeDestroyable nodeDestroyable in GetAllActiveAlive())
			{
				var val = nodeDestroyable as NodeNecronLordUbjao;

				if (val != null)
				{
					return val;
				}
			}
			return null;
		}

		public static NodeNecronLordMhelob GetNodeLordMhelob()
		{
			foreach (INodeDestroyable nodeDestroyable in GetAllActiveAlive())
			{
				var val = nodeDestroyable as NodeNecronLordMhelob;

				if (val != null)
				{
					return val;
				}
			}
			return null;
		}

		public static NodeNecronLordNeftusk GetNodeLordNeftusk()
		{
			foreach (INodeDestroyable nodeDestroyable in GetAllActiveAlive())
			{
				var val = nodeDestroyable as NodeNecronLordNeftusk;

				if (val != null)
				{
					return val;
				}
			}
			return null;
		}

		public static NodeNecronLordSzaregon GetNodeLordSzaregon()
		{
			foreach (INodeDestroyable nodeDestroyable in GetAllActiveAlive())
			{
				var val = nodeDestroyable as NodeNecronLordSzaregon;

				if (val != null)
				{
					return val;
				}
			}
			return null;
		}

		public static NodeNecronCtan GetNodeCtan()
		{
			// Scans the unfiltered registry rather than the active living nodes, so this finds the
			// node even while it is inactive or dead. It returns null only when none is
			// registered.
			foreach (INodeDestroyable nodeDestroyable in GetAll())
			{
				var val = nodeDestroyable as NodeNecronCtan;

				if (val != null)
				{
					return val;
				}
			}
			return null;
		}
	}
}

/*
 * Serializable predicates that decide whether a node qualifies as a target, each overriding
 * IsValid. Several first cast the node to an interface and reject it when the cast fails. Some
 * read live game state, such as the current turn entity, grid connectivity or health, so the same
 * node can pass once and fail later. Public fields such as minPercent, maxPercent and allowedType
 * hold the settings of the configurable ones.
 */
using Mechanicus.Dungeon.Blackbox;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Data.Skills;
using Mechanicus.Dungeon.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using ZenveVik.PathFinding;
using ZenveVik.Utils.BFS;
using Mechanicus.Dungeon.Helpers;

[Serializable]
public abstract class TargetSearchConstraint
{
    public abstract bool IsValid(INode node);
}

[Serializable]
public class TargetSearchConstraintActiveUnit : TargetSearchConstraint
{
    public override bool IsValid(INode node)
    {
		// Only a controllable turn entity counts. If the current turn belongs to anything else,
		// the as cast yields null and every node is rejected.
		TurnEntityControllable turnEntity = BattleManager.TurnManager.GetCurrentTurnEntity() as TurnEntityControllable;
		if (turnEntity == null)
		{
			return false;
		}

		// This is a reference comparison: the node must be the very node that the current turn
		// entity controls.
		if (node != turnEntity.NodeControllable)
		{
			return false;
		}

		return true;
    }
}

[Serializable]
public class TargetSearchConstraintCanHeal : TargetSearchConstraint
{
	public override bool IsValid(INode node)
	{
		INodeDestroyable nodeDestroyable = node as INodeDestroyable;
		if (nodeDestroyable == null)
		{
			return false;
		}

		// Dead nodes and nodes already at max health are excluded, which leaves only damaged
		// living ones.
		if (SearchINodeDestroyableConstraints.Dead(nodeDestroyable) || SearchINodeDestroyableConstraints.HasMaxHpHealth(nodeDestroyable))
		{
			return false;
		}

		return true;
	}
}

[Serializable]
public class TargetSearchConstraintDeadReviveable : TargetSearchConstraint
{
	public override bool IsValid(INode node)
	{
		INodeDestroyable nodeDestroyable = node as INodeDestroyable;
		if (nodeDestroyable == null)
		{
			return false;
		}

		// Both conditions must hold: the node is dead and it is revivable. A living node fails
		// even when it is revivable.
		if (!SearchINodeDestroyableConstraints.Dead(nodeDestroyable) || !SearchINodeDestroyableConstraints.Revivable(nodeDestroyable))
		{
			return false;
		}

		return true;
	}
}

[Serializable]
public class TargetSearchConstraintHasNodeNearby : TargetSearchConstraint
{
	public override bool IsValid(INode node)
	{
		IBFSNode<GridNode> iNodeGrid = node.GridNode;
		Predicate<GridNode> isWalkable = (n) => n.Walkable;
		// The node is valid when at least one of its BFS-connected grid nodes is walkable, and
		// invalid when none are.
		return iNodeGrid.GetBFSConnectedNodes().ToList().FindAll(isWalkable).Count > 0;
	}
}

[Serializable]
public class TargetSearchConstraintIsArchive : TargetSearchConstraint
{
	public override bool IsValid(INode node)
	{
		// Collectable tactical-point nodes qualify unless they are also controllable units.
		return node is INodeTacticalPointCollectable && !(node is INodeControllable);
	}
}

[Serializable]
public class TargetSearchConstraintMechanicus : TargetSearchConstraint
{
	public override bool IsValid(INode node)
	{
		return node.IsMechanicus();
	}
}

[Serializable]
public class TargetSearchConstraintScannable : TargetSearchConstraint
{
	public override bool IsValid(INode node)
	{
		INodeDestroyable nodeDestroyable = node as INodeDestroyable;
		if (nodeDestroyable == null)
		{
			return false;
		}

		// Nodes that are already scanned are rejected, so only unscanned destroyable nodes pass.
		if (nodeDestroyable.IsScanned())
		{
			return false;
		}

		return true;
	}
}

[Serializable]
public class TargetSearchConstraintTargetLife : TargetSearchConstraint
{
	/// <summary>
	/// Both bounds are exclusive and are compared directly with the health percent.
	/// </summary>
	public int minPercent;
	public int maxPercent;

	public override bool IsValid(INode node)
	{
		INodeDestroyable nodeDestroyable = node as INodeDestroyable;
		if (nodeDestroyable == null)
		{
			return false;
		}

		float hpPercent = nodeDestroyable.GetLife().GetPercent(Mechanicus.Data.Entities.EntityLife.TYPE.HEALTH);
		// With minPercent 0 and maxPercent 50, a percent of 50 fails while 49.5 passes.
		return hpPercent > minPercent && hpPercent < maxPercent;
	}
}

[Serializable]
public class TargetSearchConstraintTechpriest : TargetSearchConstraint
{
	public override bool IsValid(INode node)
	{
		return node is NodeTechpriest;
	}
}

[Serializable]
public class TargetSearchConstraintTroop : TargetSearchConstraint
{
	public override bool IsValid(INode node)
	{
		return node.IsTroop();
	}
}

[Serializable]
public class TargetSearchConstraintUnitType : TargetSearchConstraint
{
	/// <summary>
	/// Must be assigned before IsValid runs, because it is read with Contains.
	/// </summary>
	public List<Mechanicus.Data.Entities.EntityDataBase.TYPE> allowedType;

	public override bool IsValid(INode node)
	{
		INodeControllable nodeControllable = node as INodeControllable;
		if (nodeControllable == null)
		{
			return false;
		}

		// Non-controllable nodes were already rejected above, and here the entity's type must
		// appear in allowedType.
		return allowedType.Contains(nodeControllable.GetEntity().GetEntityType());
	}
}

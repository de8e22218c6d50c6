/*
 * Models an opportunity attack as an area trigger on one grid node: when fired, it returns a task
 * in which the attacker acts against the target. It is always active and never marked triggered,
 * can fire repeatedly, and also fires for a unit already on the node. Writes to IsTriggered,
 * IsActive and Position are ignored. The only player who can set it off is the target's player.
 * The hash code follows the attacker alone, while Equals stays reference equality.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Saves;
using ZenveVik.PathFinding;
using System.Collections.Generic;
using UnityEngine;

public class AreaOpportunityTrigger : IAreaTrigger
{
    private readonly INodeControllable attacker;
    private readonly INodeDestroyable target;
    /// <summary>
    /// Built once by SetGridNodes and returned as the live list, so callers that change it change
    /// this trigger.
    /// </summary>
    private List<GridNode> gridNodes;
    /// <summary>
    /// Holds the same nodes as gridNodes, stored as positions in the same order.
    /// </summary>
    private List<Vector3> coordinates;
    private AreaTriggerInfo info;

    public AreaOpportunityTrigger(INodeControllable attacker, INodeDestroyable target, GridNode gridNode)
    {
        this.attacker = attacker;
        this.target = target;
        info = new AreaTriggerInfo();
        // Wraps the single node in a set so it can take the same path as a multi-node area.
        HashSet<GridNode> gridNodes = new HashSet<GridNode>();
        gridNodes.Add(gridNode);
        SetGridNodes(gridNodes);
    }

    private void SetGridNodes(HashSet<GridNode> gridNodes)
    {
        // Both the list copy and the loop below enumerate the same unmodified set, so
        // coordinates[i] is the position of gridNodes[i].
        this.gridNodes = new List<GridNode>(gridNodes);
        coordinates = new List<Vector3>();

        foreach (GridNode gridNode in gridNodes)
        {
            coordinates.Add(gridNode.Position);
        }
    }

    public override int GetHashCode()
    {
        return attacker.GetHashCode();
    }

    IEnumerable<Player> IAreaTrigger.GetPlayerTriggerables()
    {
        // Yields exactly one player, the one that owns the target.
        yield return target.GetPlayer();
    }

    bool IAreaTrigger.IsTriggered
    {
        get => false;
        set { }
    }

    bool IAreaTrigger.IsActive
    {
        get => true;
        set { }
    }

    bool IAreaTrigger.HasSomethingToTrigger()
    {
        return true;
    }

    bool IAreaTrigger.TriggerOnlyOnce()
    {
        return false;
    }

    bool IAreaTrigger.TriggeredWhenAldreadyOnArea()
    {
        return true;
    }

    AWAKE_LEVEL IAreaTrigger.GetAwakeLevel()
    {
        return AWAKE_LEVEL.LEVEL_0;
    }

    ITaskIAreaTrigger IAreaTrigger.Trigger()
    {
        return new TaskINodeSkillableOpportunity(attacker, target);
    }

    GameObject IAreaTrigger.GetGameObject()
    {
        // Uses the attacker's GameObject, because this trigger has no scene object of its own.
        return attacker.Get().gameObject;
    }

    List<Vector3> IAreaTrigger.GetCoordinates()
    {
        return coordinates;
    }

    List<GridNode> IAreaTrigger.GetGridNodes()
    {
        return gridNodes;
    }

    Vector3 IAreaTrigger.Position
    {
        get => attacker.Position;
        set { }
    }

    /// <summary>
    /// Follows the attacker's current position rather than a position captured once at creation.
    /// </summary>
    public Vector3 BasePosition => attacker.Position;

    AreaTriggerInfo IAreaTrigger.GetInfo()
    {
        return info;
    }

    bool IAreaTrigger.IsShown()
    {
        return false;
    }

    bool IAreaTrigger.StopMove()
    {
        return false;
    }

    bool IAreaTrigger.ActiveNecronActivityUI()
    {
        return false;
    }
}

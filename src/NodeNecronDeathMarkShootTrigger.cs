/*
 * Implements an area trigger for a death mark entity. SetGridNodes stores the cells it covers with
 * their positions, and it is active only while the entity's data has overwatch set. It concerns
 * the single player it was built with, may fire more than once, and also fires when that player is
 * already in the area. Each trigger returns a task that makes the death mark shoot, and its hash
 * code and position follow the entity.
 */
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Level;
using System.Collections.Generic;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Entities;
using UnityEngine;

public class NodeNecronDeathMarkShootTrigger : IAreaTrigger
{
    NodeNecronDeathMark deathMark;
    Player player;
    /// <summary>
    /// Null until SetGridNodes runs.
    /// </summary>
    List<GridNode> gridNodes;
    List<Vector3> coordinates;
    AreaTriggerInfo info;

    public NodeNecronDeathMarkShootTrigger(NodeNecronDeathMark deathMark, Player player)
    {
        this.deathMark = deathMark;
        this.player = player;
        info = new AreaTriggerInfo();
    }

    public void SetGridNodes(HashSet<GridNode> gridNodes)
    {
        // Copies the set, so later changes to the caller's set do not reach the trigger.
        this.gridNodes = new List<GridNode>(gridNodes);
        coordinates = new List<Vector3>();

        foreach (GridNode gridNode in gridNodes)
        {
            coordinates.Add(gridNode.Position);
        }
    }

    public override int GetHashCode()
    {
        // Hash follows the death mark, so triggers for the same entity share a hash code; Equals
        // is not overridden.
        return deathMark.GetHashCode();
    }

    //INTERFACE

    #region IAreaTrigger

    IEnumerable<Player> IAreaTrigger.GetPlayerTriggerables()
    {
        yield return player;
    }

    bool IAreaTrigger.IsTriggered
    {
        // Always reports not triggered; assignments are ignored.
        get => false;
        set { }
    }

    bool IAreaTrigger.IsActive
    {
        // Active only while the death mark's overwatch flag is set; the setter does nothing.
        get => deathMark.data.overwatch;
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
        // Each call builds a new shoot task for the death mark.
        return new TaskDeathMarkTriggerShoot(deathMark);
    }

    GameObject IAreaTrigger.GetGameObject()
    {
        return deathMark.gameObject;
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
        get => deathMark.Node.Position;
        set { }
    }

    public Vector3 BasePosition
    {
        get => deathMark.Node.Position;
    }

    AreaTriggerInfo IAreaTrigger.GetInfo()
    {
        return info;
    }

    bool IAreaTrigger.IsShown()
    {
        // The area is never shown.
        return false;
    }

    bool IAreaTrigger.StopMove()
    {
        return false;
    }

    bool IAreaTrigger.ActiveNecronActivityUI() { return false; }

    #endregion
}

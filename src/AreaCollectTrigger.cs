/*
 * Exposes a single grid node as an area trigger that lets the hacker's player collect tactical
 * points from a collectable. The trigger never records itself as triggered, stays active, can fire
 * again and fires even when a unit is already standing on the area. It offers something to trigger
 * only while the cognition gauge is not full. Trigger builds a collect task whose amount is capped
 * by the cognition still free.
 */
using System.Collections.Generic;
using ZenveVik.PathFinding;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using Mechanicus.Dungeon.Entities;
using Mechanicus.Dungeon.Helpers;
using Sirenix.Serialization;
using UnityEngine;

public class AreaCollectTrigger : IAreaTrigger
{
    readonly INodeHacker source;
    readonly INodeTacticalPointCollectable collectable;
    /// <summary>
    /// Filled together with coordinates by SetGridNodes, one position per node in the same order;
    /// both getters hand out these lists themselves.
    /// </summary>
    List<GridNode> gridNodes;
    private List<Vector3> coordinates;
    private AreaTriggerInfo info;

    public AreaCollectTrigger(INodeHacker source, INodeTacticalPointCollectable collectable, GridNode gridNode)
    {
        this.source = source;
        this.collectable = collectable;
        this.info = new AreaTriggerInfo();
        
        // Routing one node through a HashSet lets SetGridNodes drop duplicate nodes; here the area
        // is exactly that node.
        HashSet<GridNode> gridNodes = new HashSet<GridNode>();
        gridNodes.Add(gridNode);
        SetGridNodes(gridNodes);
    }

    void SetGridNodes(HashSet<GridNode> gridNodes)
    {
        this.gridNodes = new List<GridNode>(gridNodes);
        coordinates = new List<Vector3>();
        foreach (GridNode gridNode in gridNodes)
        {
            coordinates.Add(gridNode.Position);
        }
    }
    
    /// <summary>
    /// The hash depends only on source, so every trigger built for the same hacker hashes the same,
    /// whatever its collectable or node.
    /// </summary>
    public override int GetHashCode()
    {
        return source.GetHashCode();
    }
    
    #region IAreaTrigger

    IEnumerable<Player> IAreaTrigger.GetPlayerTriggerables()
    {
        yield return source.GetPlayer();
    }

    bool IAreaTrigger.IsTriggered
    {
        // Writes are ignored, so the trigger never counts as consumed and can fire on every entry.
        get => false;
        set {}
    }

    bool IAreaTrigger.IsActive
    {
        get => true;
        set {}
    }

    bool IAreaTrigger.HasSomethingToTrigger()
    {
        // With a full gauge there is no room for more points, so the area offers nothing to
        // trigger.
        if (SearchNodePlayerConstraints.IsCognitionGaugeFull())
            return false;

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
        int tacticalPoint = collectable.GetTacticalPoint();
        // Caps the amount at the cognition still free. Example: 8 points with 5 free gives a task
        // for 5; a negative value becomes 0.
        tacticalPoint = Mathf.Clamp(tacticalPoint, 0, SearchNodePlayerConstraints.GetEmptyCognition());
        return new TaskINodeTacticalPointCollect(collectable, source, tacticalPoint);
    }

    GameObject IAreaTrigger.GetGameObject()
    {
        return source.Get().gameObject;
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
        // Reads the hacker's current position on each access; assignments are ignored.
        get => source.Position;
        set {}
    }

    public Vector3 BasePosition => source.Position;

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

    #endregion
}

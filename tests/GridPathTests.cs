/*
 * Builds a one-cell battle room grid and a prepared vanguard, then walls off column 5 except for
 * its last cell. It checks that GridPath routes through that gap along connected walkable nodes,
 * and returns an empty path once the gap is blocked.
 */
using System.Linq;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Entities;
using UnityEngine;
using Xunit;
using ZenveVik.Engine3D;
using ZenveVik.Interfaces.Triggers;
using ZenveVik.PathFinding;

public class GridPathTests
{
    [Fact]
    public void A_walker_goes_around_a_wall_through_its_gap_and_finds_no_path_once_the_gap_closes()
    {
        // A one-cell battle room: a 10 by 10 tile grid.
        var grid = PhysicsFovTests.Room();

        // A prepared unit: its traversal provider judges the cells.
        var unitObject = new GameObject("unit");
        unitObject.AddComponent<NodeRenderer3D>();
        unitObject.AddComponent<Node>();
        var unit = unitObject.AddComponent<NodeSkitariiVanguard>();
        new GameObject("traversal").AddComponent<NodeTraversalProvider>().transform.SetParent(unitObject.transform);
        ((IPreparable)unit).Prepare();

        // Makes the node's bounds unwalkable through an A* graph update.
        void Block(int x, int z) => AstarPath.active.UpdateGraphs(new GraphUpdateWalkable(grid.GetNode(x, z).GetBounds(), false));
        // Blocking z 0 to 8 at x 5 leaves (5, 9) as the only open cell in that column, so any path
        // from x 2 to x 8 must pass through it.
        for (int z = 0; z < 9; z++) Block(5, z);
        GridNode start = grid.GetNode(2, 1), end = grid.GetNode(8, 1);

        var path = GridPath.CalculatePath(unit, grid, start, end).GetPath();
        Assert.Equal(start, path.First());
        Assert.Equal(end, path.Last());
        Assert.Contains(grid.GetNode(5, 9), path);
        Assert.All(path, n => Assert.True(n.Walkable));
        // Each node after the first must be a BFS neighbour of the node before it. Skip(1) shifts
        // the index by one, so path[i] is the predecessor.
        Assert.All(path.Skip(1), (n, i) => Assert.Contains(n, ((ZenveVik.Utils.BFS.IBFSNode<GridNode>)path[i]).GetBFSConnectedNodes()));

        Block(5, 9);
        Assert.Empty(GridPath.CalculatePath(unit, grid, start, end).GetPath());
        // The endpoints are still walkable, so the empty path comes from the closed wall and not
        // from the start or end.
        Assert.True(start.Walkable && end.Walkable);
    }
}

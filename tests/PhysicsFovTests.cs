using System.Collections.Generic;
using System.Linq;
using Mechanicus.Dungeon.Blackbox.Tasks;
using Mechanicus.Dungeon.Data.Grid;
using Mechanicus.Dungeon.Data.Level;
using UnityEngine;
using Xunit;
using ZenveVik.Engine3D;
using ZenveVik.FOV;
using ZenveVik.PathFinding;
using ZenveVik.Utils.BFS;

public class PhysicsFovTests
{
    // src has no IFOVObstacle of its own and nothing calls FOVManager yet: these stand for the battle's obstacle and its viewer.
    class Obstacle : MonoBehaviour, IFOVObstacle { public bool IsBlockingFOV() => true; }
    class Viewer : IFOVOwner, IFOVSource<GridNode>
    {
        public HashSet<GridNode> nodes;
        public IFOVOwner GetFOVOwner() => this;
        public HashSet<GridNode> GetFOVSourceNodes() => nodes;
    }

    // A one-cell battle room's 10 by 10 tile grid on its floor, built after the given walls are placed (tile (x, z) centres at x - 4.5, z - 4.5).
    internal static ZenveVik.PathFinding.Grid Room(System.Action walls = null)
    {
        Game.Reset();
        new GameObject("engine").AddComponent<Engine3D>();
        new GameObject("A*").AddComponent<AstarPath>();
        var roomObject = new GameObject("room");
        roomObject.SetActive(false);
        BattleManager.room = roomObject.AddComponent<Room>();
        BattleManager.room.cells.Add(Vector2.zero);
        // The ground under the grid, that the walking grid's height check needs.
        Box("Ground", new Vector3(0, -1, 0), new Vector3(10, 1, 10));
        walls?.Invoke();
        var gridManager = new GameObject("grids").AddComponent<GridManager>();
        gridManager.StartCoroutine(gridManager.CreateGrids());
        Game.Steps(10);
        return gridManager.GetGrid(GridManager.GRID.Grid_1x1);
    }

    static GameObject Box(string layer, Vector3 position, Vector3 size)
    {
        var box = new GameObject(layer) { layer = LayerMask.NameToLayer(layer) };
        box.transform.position = position;
        box.AddComponent<BoxCollider>().size = size;
        return box;
    }

    [Fact]
    public void A_viewer_does_not_see_past_a_wall_that_blocks_sight_but_sees_past_a_plain_collider()
    {
        var grid = Room();
        var at = grid.GetNode(2, 2).Position;
        // A wall along x between columns 3 and 4 over rows 1 to 3, and a crate with no obstacle on the way to (2, 5).
        Box("Default", at + new Vector3(1.5f, 0, 0), new Vector3(0.2f, 3, 2.6f)).AddComponent<Obstacle>();
        Box("Default", at + new Vector3(0, 0, 1.5f), new Vector3(0.6f, 3, 0.6f));
        var viewer = new Viewer { nodes = new HashSet<GridNode> { grid.GetNode(2, 2) } };

        FOVManager<GridNode>.AddSource(viewer, 6);
        var seen = FOVManager<GridNode>.GetFOV((IFOVOwner)viewer);
        Assert.Contains(grid.GetNode(3, 2), seen);
        Assert.DoesNotContain(grid.GetNode(5, 2), seen);
        Assert.DoesNotContain(grid.GetNode(6, 3), seen);
        Assert.Contains(grid.GetNode(2, 5), seen);
        Assert.Contains(grid.GetNode(6, 6), seen);
        Assert.False(FOVManager<GridNode>.IsNodeVisible((IFOVSource<GridNode>)viewer, grid.GetNode(5, 2)));
        Assert.True(FOVManager<GridNode>.IsNodeVisible((IFOVSource<GridNode>)viewer, grid.GetNode(2, 5)));
    }

    [Fact]
    public void A_not_walkable_wall_cuts_the_tile_links_across_it_while_colliders_on_other_layers_leave_them()
    {
        var grid = Room(() =>
        {
            // Between columns 4 and 5: a NotWalkable wall over rows 0 to 3, a Fade screen over rows 6 to 9.
            Box("NotWalkable", new Vector3(0, -0.5f, -3.5f), new Vector3(0.2f, 3, 3.6f));
            Box("Fade", new Vector3(0, -0.5f, 3.5f), new Vector3(0.2f, 3, 3.6f));
        });
        HashSet<GridNode> Links(int x, int z) => ((IBFSNode<GridNode>)grid.GetNode(x, z)).GetBFSConnectedNodes();

        Assert.DoesNotContain(grid.GetNode(5, 1), Links(4, 1));
        Assert.DoesNotContain(grid.GetNode(4, 2), Links(5, 1));
        Assert.Contains(grid.GetNode(3, 1), Links(4, 1));
        Assert.Contains(grid.GetNode(5, 8), Links(4, 8));
        Assert.Contains(grid.GetNode(5, 5), Links(4, 5));
        Assert.Equal(8, Links(4, 5).Count);
    }

    [Fact]
    public void A_tile_takes_cover_from_obstacles_of_level_2_and_up_beside_it_not_from_a_low_one()
    {
        var grid = Room();
        var at = grid.GetNode(5, 5).Position;
        Box("Obstacle2", at + new Vector3(0.8f, 1, 0), new Vector3(0.4f, 2, 1));
        Box("Obstacle4", at + new Vector3(0, 1, -0.8f), new Vector3(1, 3, 0.4f));
        Box("Obstacle1", at + new Vector3(-0.8f, 1, 0), new Vector3(0.4f, 2, 1));
        Box("Obstacle3", at + new Vector3(0, 1, 2.5f), new Vector3(1, 3, 0.4f));

        var cover = TaskINodeSkillableSkillMovePrepareUtils.GetCoverNodes(grid.GetNode(5, 5)).ToList();
        Assert.Equal(new IGridNodeDirection[] { GridConfigSquare.right, GridConfigSquare.bottom }, cover);
        Assert.Empty(TaskINodeSkillableSkillMovePrepareUtils.GetCoverNodes(grid.GetNode(2, 2)));
    }
}

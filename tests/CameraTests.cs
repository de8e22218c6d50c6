using Mechanicus.Dungeon.Data.Level;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using ZenveVik.Engine3D;

public class CameraTests
{
    public CameraTests() => Game.Reset();

    static float Zoom(CameraContainer camera) => camera.mainCamera.transform.localPosition.z;

    static void Press(KeyCode key)
    {
        Host.SetKey(key, true);
        Game.Steps(1);
        Host.SetKey(key, false);
        Game.Steps(30);
    }

    static void Wheel(float notches)
    {
        Host.SetMouseScrollDelta(new Vector2(0, notches));
        Game.Steps(30);
    }

    [Fact]
    public void The_exploration_camera_rests_with_the_pointer_mid_screen_moves_forward_on_the_up_key_and_zooms_on_the_wheel()
    {
        DungeonTests.ToDungeon();
        var camera = DungeonManager.engine3D.containerCamera;
        var start = camera.transform.position;
        Game.Steps(30);
        Assert.Equal(start, camera.transform.position);

        Host.SetKey(KeyCode.UpArrow, true);
        Game.Steps(10);
        Host.SetKey(KeyCode.UpArrow, false);
        Assert.True(camera.transform.position.z > start.z, "the camera did not move forward");

        var zoom = Zoom(camera);
        Wheel(1);
        Assert.Equal(zoom + 2, Zoom(camera), 3);
        Wheel(-1);
        Assert.Equal(zoom, Zoom(camera), 3);
        Game.NothingThrown();
    }

    [Fact]
    public void The_battle_camera_turns_a_quarter_on_E_from_where_it_stands_and_zooms_in_its_range_keeping_its_field_of_view()
    {
        BattleTests.ToTechpriestTurn();
        var camera = BattleManager.engine3D.containerCamera;
        for (int i = 0; i < 2; i++)
        {
            var angle = camera.GetRotationY();
            Press(KeyCode.E);
            Assert.Equal((angle + 270) % 360, camera.GetRotationY(), 3);
        }

        // Its field of view, back on leaving the deployment to the default it had (as the exploration camera's), stays as the zoom steps.
        var zoom = Zoom(camera);
        var fov = camera.mainCamera.fieldOfView;
        Assert.Equal(DungeonManager.engine3D.containerCamera.mainCamera.fieldOfView, fov);
        Press(KeyCode.KeypadPlus);
        Assert.Equal(zoom + 2, Zoom(camera), 3);
        Wheel(-1);
        Assert.Equal(zoom, Zoom(camera), 3);
        Assert.Equal(fov, camera.mainCamera.fieldOfView);
        Game.NothingThrown();
    }

    [Fact]
    public void A_left_drag_at_the_battle_cameras_close_up_moves_the_camera_as_the_pointer_drags_the_floor()
    {
        BattleTests.ToTechpriestTurn();
        var camera = BattleManager.engine3D.containerCamera;
        // Wheeled in past its zoom's end, to its close-up.
        for (int i = 0; i < 8; i++) Wheel(1);
        Assert.Equal(camera.GetZoomCinematic(), Zoom(camera), 3);
        // The floor under the pointer follows it: the camera moves by the floor from the end point to the start point.
        Vector2 from = new Vector2(1280, 720), to = new Vector2(768, 864);
        var drag = camera.ScreenToWorldPointFloor(from) - camera.ScreenToWorldPointFloor(to);
        var start = camera.transform.position;
        Host.SetMousePosition(from);
        Game.Steps(3);
        Host.SetMouseButton(0, true);
        Game.Steps(1);
        for (int i = 1; i <= 10; i++)
        {
            Host.SetMousePosition(from + (to - from) * (i / 10f));
            Game.Steps(1);
        }
        Host.SetMouseButton(0, false);
        Game.Steps(60);
        var moved = camera.transform.position - start;
        // Up to the room's bounds, that stop it at their south edge; it glides on a little after the release.
        Assert.True(Vector3.Angle(moved, drag) < 30 && moved.x >= drag.x, $"moved {moved}, the drag {drag}");
        Game.NothingThrown();
    }
}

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
    public void The_battle_camera_turns_a_quarter_on_E_from_where_it_stands_and_zooms_in_its_range()
    {
        BattleTests.ToTechpriestTurn();
        var camera = BattleManager.engine3D.containerCamera;
        for (int i = 0; i < 2; i++)
        {
            var angle = camera.GetRotationY();
            Press(KeyCode.E);
            Assert.Equal((angle + 270) % 360, camera.GetRotationY(), 3);
        }

        var zoom = Zoom(camera);
        Press(KeyCode.KeypadPlus);
        Assert.Equal(zoom + 2, Zoom(camera), 3);
        Wheel(-1);
        Assert.Equal(zoom, Zoom(camera), 3);
        Game.NothingThrown();
    }
}

/*
 * Drives Injury0 by raising ticks against the static Game and World stubs, checking which
 * paramedics are called, how far they walk each frame, and when their tasks are released.
 */
using GTA;
using paramedic_heals_player;
using System.Linq;
using System.Numerics;
using Xunit;

public class Injury0Tests
{
    static Ped Paramedic(float x) => new Ped { Model = PedHash.Paramedic01SMM, Health = 100, Position = new Vector3(x, 0, 0) };

    static Script Start(int player_health, params Ped[] peds)
    {
        // Game and World are static, so each test resets both before creating the script.
        Game.Player.Character = new Ped { Health = player_health };
        World.Peds = peds.ToList();
        return new Injury0();
    }

    [Fact]
    public void Paramedic_heals_hurt_player_to_100_then_all_are_let_go()
    {
        Ped near = Paramedic(5), far = Paramedic(40);
        far.AlwaysKeepTask = true;
        Script script = Start(90, near, far);
        for (int frame = 0; frame < 14; frame++) script.RaiseTick(); // 4 frames' walk, then 1 health a frame
        Assert.Equal(100, Game.Player.Character.Health);
        Assert.True(near.AlwaysKeepTask);
        // One tick after health reaches 100 clears AlwaysKeepTask on every paramedic, including
        // far, which only the test had set.
        script.RaiseTick();
        Assert.False(near.AlwaysKeepTask || far.AlwaysKeepTask);
    }

    [Fact]
    public void Hurt_player_calls_only_living_paramedics_within_30()
    {
        Ped[] peds = { Paramedic(29), Paramedic(5), Paramedic(5), Paramedic(31) };
        peds[1].Health = 0;
        peds[2].Model = (PedHash)2;
        Start(90, peds).RaiseTick();
        // Only the paramedic at 29 steps one unit toward the player at the origin; 31 is beyond
        // 30, and the others are dead or another model.
        Assert.Equal(new[] { 28f, 5, 5, 31 }, peds.Select(ped => ped.Position.X));
        Assert.Equal(new[] { true, false, false, false }, peds.Select(ped => ped.AlwaysKeepTask));
    }
}

/*
 * Level-one tests of the weighted plate, the toggle plate and the two horizontal switches.
 * Play.Enter and Play.Exit send the trigger to both objects and then run one frame, so each
 * position is read after that frame's updates.
 */
using UnityEngine;
using Xunit;

public class PlateTests
{
    [Fact]
    public void WeightedPlateOpensBothGatesAtItsWeightAndClosesThemUnder()
    {
        Play.Begin("Levels/testSceneLv1");
        Play.Enter("monk", "plate");
        Assert.True(Play.Played("click"));
        // The monk alone is expected to leave the gate where Scenes placed it; the plate's
        // weightNeeded is 2.
        Assert.Equal(new Vector2(10, 0), Play.At("gate"));
        Assert.Equal(new Vector2(-6.29f, 22.7f), Play.At("gate2"));
        Play.Enter("statue", "plate");
        Assert.Equal(new Vector2(10, -20), Play.At("gate"));
        Assert.Equal(new Vector2(-6.29f, 25), Play.At("gate2"));
        Play.Exit("monk", "plate");
        Assert.True(Play.Played("click"));
        Assert.Equal(new Vector2(10, 0), Play.At("gate"));
        Assert.Equal(new Vector2(-6.29f, 22.7f), Play.At("gate2"));
    }

    [Fact]
    public void TogglePlateSwapsItsGatesWhileStoodOn()
    {
        Play.Begin("Levels/testSceneLv1");
        // Read before any trigger, the toggle gate is expected to have already moved from its
        // placed position of (14, 0).
        Assert.Equal(new Vector2(14, -20), Play.At("toggleGate"));
        Assert.Equal(new Vector2(-6.29f, 22.7f), Play.At("toggleGate2"));
        Play.Enter("statue", "toggle");
        Assert.Equal(new Vector2(14, 0), Play.At("toggleGate"));
        Assert.Equal(new Vector2(-6.29f, 25), Play.At("toggleGate2"));
        Play.Exit("statue", "toggle");
        Assert.Equal(new Vector2(14, -20), Play.At("toggleGate"));
        Assert.Equal(new Vector2(-6.29f, 22.7f), Play.At("toggleGate2"));
    }

    [Fact]
    public void EachHorizontalSwitchSlidesItsOwnDoor()
    {
        Play.Begin("Levels/testSceneLv1");
        Play.Enter("monk", "switch1");
        // switch1 moves only door1, by 2 from its placed x of 20.
        Assert.Equal(new Vector2(22, 0), Play.At("door1"));
        Assert.Equal(new Vector2(24, 0), Play.At("door2"));
        Play.Exit("monk", "switch1");
        Assert.Equal(new Vector2(20, 0), Play.At("door1"));
        Play.Enter("statue", "switch2");
        Assert.Equal(new Vector2(20, 0), Play.At("door1"));
        Assert.Equal(new Vector2(26, 0), Play.At("door2"));
    }
}

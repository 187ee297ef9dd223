/*
 * Level-one tests of the monk's walking, jumping, pickups, statue powers and camera. Each test
 * starts a fresh scene with Play.Begin and feeds input through Input's static fields or through
 * the key names given to Play.Frame. It then runs frames and reads back velocities, positions,
 * layers and recorded sounds. Powers come from entering Power pickups through BeginWith, and the
 * tests expect powers 2 to 4 to do nothing while the statue is still carried.
 */
using UnityEngine;
using Xunit;

public class PlayerTests
{
    static Rigidbody2D Body(string name)
    {
        return Play.Find(name).GetComponent<Rigidbody2D>();
    }

    static bool Dropped()
    {
        return Play.Find("statue").GetComponent<statueBehavior>().dropped;
    }

    /// <summary>
    /// Enters the pickups in the given order, each followed by one frame.
    /// </summary>
    static void BeginWith(params int[] powers)
    {
        Play.Begin("Levels/testSceneLv1");
        foreach (int power in powers)
        {
            Play.Enter("monk", "Power" + power);
        }
    }

    [Fact]
    public void WalkingSetsVelocityFacingAndAnimatorSpeed()
    {
        Play.Begin("Levels/testSceneLv1");
        // Axes are set directly because Play.Frame takes only keys; every frame clears them, so
        // Horizontal is set again before the next frame.
        Input.axes["Horizontal"] = -1;
        Play.Frame();
        Assert.Equal(-5, Body("monk").velocity.x);
        Assert.True(Play.Find("monk").transform.localScale.x < 0);
        Assert.Equal(1, Play.Find("monk").GetComponent<Animator>().GetFloat("speed"));
        Input.axes["Horizontal"] = 1;
        Play.Frame();
        Assert.Equal(5, Body("monk").velocity.x);
        Assert.True(Play.Find("monk").transform.localScale.x > 0);
    }

    [Fact]
    public void JumpPushesUpOnlyWhenGrounded()
    {
        Play.Begin("Levels/testSceneLv1");
        Input.axes["Jump"] = 1;
        Play.Frame("space");
        // Matches one AddForce of jumpHeight 300: 300 × 0.02 / 1 = 6.
        Assert.Equal(6, Body("monk").velocity.y, 3);
        Assert.True(Play.Played("jump"));
        Play.Find("monk").transform.position = new Vector3(0, 5, 0);
        Input.axes["Jump"] = 1;
        Play.Frame();
        // The monk is five units above the ground's top at y 0; a second jump force would have
        // added 6 more.
        Assert.Equal(6, Body("monk").velocity.y, 3);
    }

    [Fact]
    public void PickupGrantsItsPowerAndDisappears()
    {
        Play.Begin("Levels/testSceneLv1");
        Play.Frame("1");
        Assert.False(Dropped());
        Play.Enter("monk", "Power1");
        // Find searches Engine.objects, so the collected pickup is expected to be gone from the
        // scene.
        Assert.Null(Play.Find("Power1"));
        Play.Frame("1");
        Assert.True(Dropped());
    }

    [Fact]
    public void CarriedStatueFloatsUpLeftOfTheMonkSwayingOnTheGroundLayer()
    {
        Play.Begin("Levels/testSceneLv1");
        Play.Find("monk").transform.position = new Vector3(3, 4, 0);
        Play.Frame();
        Play.Frame();
        Vector2 first = Play.At("statue");
        // Uses ranges rather than exact values because the carried statue sways; ten more frames
        // must move it on both axes.
        Assert.InRange(first.x, 2.5f, 3.5f);
        Assert.InRange(first.y, 4.5f, 5);
        Assert.Equal(9, Play.Find("statue").layer);
        Assert.Equal(0, Body("statue").gravityScale);
        for (int i = 0; i < 10; i++)
        {
            Play.Frame();
        }
        Assert.NotEqual(first.x, Play.At("statue").x);
        Assert.NotEqual(first.y, Play.At("statue").y);
    }

    [Fact]
    public void PowerOneDropsTheStatueAndPicksItUp()
    {
        BeginWith(1);
        Play.Frame("1");
        Assert.True(Dropped());
        Assert.True(Play.Played("drop"));
        Assert.True(Play.Played("teleport"));
        Play.Frame();
        Assert.Equal(1, Body("statue").gravityScale);
        Play.Frame("1");
        Play.Frame();
        Assert.False(Dropped());
        Assert.Equal(0, Body("statue").gravityScale);
    }

    [Fact]
    public void PowerTwoTeleportsToTheDroppedStatueOnly()
    {
        BeginWith(1, 2);
        Play.Frame("2");
        // With the statue still carried, the monk stays at its start.
        Assert.Equal(new Vector2(0, 0), Play.At("monk"));
        Play.Frame("1");
        Play.Frame("2");
        Assert.Equal(Play.At("statue"), Play.At("monk"));
        Assert.NotEqual(new Vector2(0, 0), Play.At("monk"));
    }

    [Fact]
    public void PowerThreeSwapsWithTheDroppedStatueOnly()
    {
        BeginWith(1, 3);
        Play.Frame("3");
        Assert.Equal(new Vector2(0, 0), Play.At("monk"));
        Play.Frame("1");
        Vector2 statue = Play.At("statue");
        Play.Frame("3");
        Assert.Equal(statue, Play.At("monk"));
        Assert.Equal(new Vector2(0, 0), Play.At("statue"));
    }

    [Fact]
    public void PowerFourPhasesTheDroppedStatueOnly()
    {
        BeginWith(1, 4);
        Play.Frame("4");
        Assert.Equal(9, Play.Find("statue").layer);
        Play.Frame("1");
        Play.Frame("4");
        // Layer 8 lies outside the monk's ground mask, 1 << 9.
        Assert.Equal(8, Play.Find("statue").layer);
    }

    [Fact]
    public void PowerFiveThrowsTheCarriedStatueTowardTheMouseAndDropsIt()
    {
        BeginWith(1, 2, 5);
        Play.Find("monk").transform.position = new Vector3(10, 0, 0);
        Play.Frame();
        Play.Frame();
        // Through Camera.ScreenToWorldPoint, with the camera over the monk at x 10, screen x 280
        // maps to 10 + (280 − 400) × 10/600 = 8, two units left of the monk; hence the expected
        // negative x velocity.
        Input.mousePosition = new Vector3(280, 300, 0);
        Play.Frame("5");
        Assert.True(Dropped());
        Assert.True(Body("statue").velocity.x < 0);
        Play.Frame("2");
        Assert.Equal(Play.At("statue"), Play.At("monk"));
        Play.Frame("1");
        Assert.False(Dropped());
        float before = Body("statue").velocity.x;
        // Screen x 700 lies 5 units right of the camera, so the x velocity is expected to rise
        // above its value before the throw.
        Input.mousePosition = new Vector3(700, 300, 0);
        Play.Frame("5");
        Assert.True(Dropped());
        Assert.True(Body("statue").velocity.x > before);
    }

    [Fact]
    public void CameraFollowsTheMonkAtItsOffset()
    {
        Play.Begin("Levels/testSceneLv1");
        Play.Find("monk").transform.position = new Vector3(3, 4, 0);
        Play.Frame();
        Vector3 camera = Play.Find("camera").transform.position;
        // The monk's position plus the offset (0, 0, -10) that Scenes gives CameraFollow.
        Assert.Equal((3f, 4f, -10f), (camera.x, camera.y, camera.z));
    }
}

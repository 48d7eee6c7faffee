/*
 * Checks three level behaviours in scenes reset by SceneTest: Alt+R reloads the current scene but
 * R alone does not, a StarFall body gets its GravityPull only after Shift is held past WaitTime,
 * and a LineDrawer copies its point positions into the LineRenderer.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests : SceneTest
{
    [Fact]
    public void AltAndRReloadTheActiveScene()
    {
        SceneManager.LoadScene(3);
        Engine.Step(.1f);
        var restart = Add<Restart>();

        // R without Alt must leave the added object active, while a reload removes it because it
        // is not part of scene 3.
        Input.SetKey(KeyCode.R, true);
        Engine.Step(.1f);
        Input.SetKey(KeyCode.R, false);
        Assert.True(restart.gameObject.activeInHierarchy);

        Input.SetKey(KeyCode.LeftAlt, true);
        Input.SetKey(KeyCode.R, true);
        Engine.Step(.1f);
        Assert.False(restart.gameObject.activeInHierarchy);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void StarFallsOnceShiftHasBeenHeldForWaitTime()
    {
        var star = Add<StarFall>();
        var body = star.gameObject.AddComponent<Rigidbody2D>();
        star.WaitTime = 1;
        star.GravityPull = 3;
        Engine.Step(.5f);
        Engine.Step(.5f);
        Assert.Equal(0, body.gravityScale);

        Input.SetKey(KeyCode.LeftShift, true);
        // With Shift held, two half steps reach exactly the WaitTime of 1 and gravity is still
        // expected to be 0; it becomes 3 only on the third step, at 1.5.
        Engine.Step(.5f);
        Engine.Step(.5f);
        Assert.Equal(0, body.gravityScale);
        Engine.Step(.5f);
        Assert.Equal(3, body.gravityScale);
    }

    [Fact]
    public void LineRunsThroughItsPoints()
    {
        var points = new[] { new GameObject("A").transform, new GameObject("B").transform, new GameObject("C").transform };
        for (int i = 0; i < points.Length; i++)
            points[i].position = new Vector3(i, i * 2, 0);
        var line = Add<LineDrawer>();
        var renderer = line.gameObject.AddComponent<LineRenderer>();
        // Points is non-public, so it is set through reflection; the loop gave the points
        // positions (0,0), (1,2) and (2,4).
        typeof(LineDrawer).GetField("Points", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(line, points);
        Engine.Step(.1f);

        Assert.Equal(3, renderer.positionCount);
        for (int i = 0; i < points.Length; i++)
            Assert.Equal(points[i].position, renderer.GetPosition(i));
    }
}

/*
 * Drives the game through Host as the console program does. Each test calls Load to rebuild the
 * static scene and reset the quit flag, then calls Frame with keys and mouse values. It reads the
 * results from scene[0] (the player) and scene[1] (the camera). Vectors are compared through
 * ToString, which rounds to two decimals, so the expected strings fix results only to that
 * precision.
 */
using UnityEngine;
using Xunit;

// The scene and Input are static: the tests stay in this one class, so that they don't run at once.
public class GameTests
{
    [Fact]
    public void StartSpawnsTreesAwayFromTheStartPoint()
    {
        Host.Load(30);
        var trees = GameObject.scene.FindAll(o => o.name == "Tree(Clone)");
        Assert.Equal(30, trees.Count);
        foreach (var tree in trees)
        {
            var p = tree.transform.position;
            // Each clone must lie on a whole-number grid point on the ground, inside [-20, 20) on
            // x and z, which matches the range of 20 that Host.Load gives.
            Assert.True(p.x % 1 == 0 && p.z % 1 == 0 && p.y == 0 && -20 <= p.x && p.x < 20 && -20 <= p.z && p.z < 20);
            Assert.True(p.x * p.x + p.z * p.z >= 2.5 * 2.5);
        }
    }

    [Fact]
    public void KeysSteerThePlayer()
    {
        Host.Load(0);
        var player = GameObject.scene[0].transform;
        var body = GameObject.scene[0].GetComponent<Rigidbody>();
        Host.Frame("w", 0, 0);
        // One frame at speed 5 and deltaTime 0.02 moves the player 0.1 along x.
        Assert.Equal("(0.10, 0.00, 0.00)", player.position.ToString());
        Host.Frame("wq", 0, 0);
        Assert.Equal("(3.54, 0.00, 3.54)", body.velocity.ToString());
        Host.Frame("d", 0, 0);
        Assert.Equal(93, player.eulerAngles.y, 0.001);
        Host.Frame("s", 0, 0);
        Assert.Equal("(-4.99, 0.00, 0.26)", body.velocity.ToString());
    }

    [Fact]
    public void MouseOrbitsTheCameraWithinPitchLimits()
    {
        Host.Load(0);
        Assert.False(Cursor.visible);
        var camera = GameObject.scene[1].transform;
        Host.Frame("-", 0, -30); // past 80 down: undone
        Assert.Equal(26.57, camera.eulerAngles.x, 0.01);
        Host.Frame("-", 0, 30); // past 15 up: undone
        Assert.Equal(26.57, camera.eulerAngles.x, 0.01);
        Host.Frame("-", 10, -10); // 20 down and 20 round the player
        Assert.Equal(46.57, camera.eulerAngles.x, 0.01);
        Assert.Equal(110, camera.eulerAngles.y, 0.01);
        Assert.Equal("(-1.12, 2.56, 0.41)", camera.position.ToString());
    }

    [Fact]
    public void PQuits()
    {
        Host.Load(0);
        Host.Frame("p", 0, 0);
        Assert.True(Application.quitRequested);
    }
}

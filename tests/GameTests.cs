/*
 * Each test gets a new scene from Game.Load, holds one key for a number of frames, and then checks
 * the basket's x, quitting, candy respawning or a catch.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
    mainLoop loop = Game.Load();

    float Play(KeyCode key, int frames)
    {
        Input.held = key;
        for (var i = 0; i < frames; i++)
        {
            MonoBehaviour.Frame();
        }
        return loop.Basket.transform.position.x;
    }

    [Fact]
    public void ArrowsMoveBasketToTheEdges()
    {
        Assert.Equal(6f, Play(KeyCode.RightArrow, 100), 3);
        Assert.Equal(-6f, Play(KeyCode.LeftArrow, 200), 3);
    }

    [Fact]
    public void EscQuits()
    {
        Play(KeyCode.Escape, 1);
        Assert.False(Application.isPlaying);
    }

    [Fact]
    public void CandiesFallAndAreMadeAgain()
    {
        Play(KeyCode.None, 10);
        // Index 2 is the first object added after the camera and the basket that Load puts into
        // live.
        var first = GameObject.live[2];
        Play(KeyCode.None, 600);
        Assert.DoesNotContain(first, GameObject.live);
        Assert.InRange(GameObject.live.Count, 9, 12);
    }

    [Fact]
    public void BasketCatchesCandy()
    {
        Play(KeyCode.None, 1);
        // Overlaps the basket's start at (0, -4): 0.9 × 2 = 1.8 < 1.5 + 0.5, and 0.3 × 2 = 0.6 <
        // 0.5 + 0.5.
        GameObject.live[2].transform.position = new Vector2(0.9f, -3.7f);
        Play(KeyCode.None, 1);
        Assert.Equal(1, loop.getCandy);
    }
}

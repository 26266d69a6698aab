/*
 * Runs the game through Frame calls and checks how the player moves, how a destroyed ball is
 * replaced at the top, which balls the player catches by lane, and the obstacle count and quit
 * flag.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// xUnit builds a new GameTests, and so a new Game, for each test, but Input.keys and
    /// Application.quit are static and stay shared between tests.
    /// </summary>
    Game game = new();

    [Fact]
    public void KeysSetAVelocityThatIsKept()
    {
        game.Frame("left");
        game.Frame();
        Assert.Equal(-2, game.player.transform.position.x);
        game.player.transform.position.x = 7;
        game.Frame("right");
        Assert.Equal(7, game.player.transform.position.x);
    }

    [Fact]
    public void ADestroyedBallIsReplacedAtTheTop()
    {
        var balls = game.obstacleParent.children;
        game.Frame();
        Assert.Equal(5, balls.Count);
        Object.Destroy(balls[0]);
        game.Frame();
        // The replacement ball is appended last and sits at height 12, while the four older balls
        // have each fallen to 11.4.
        Assert.Equal(new[] { 11.4f, 11.4f, 11.4f, 11.4f, 12 }, balls.Select(b => b.transform.position.y));
    }

    [Fact]
    public void ThePlayerCatchesItsLaneAndTheGroundTheRest()
    {
        var balls = game.obstacleParent.children;
        game.Frame();
        var x = game.player.transform.position.x = balls[0].transform.position.x;
        var caught = balls.Count(b => b.transform.position.x == x);
        for (var i = 0; i < 19; i++)
        {
            game.Frame();
        }
        // After twenty frames, every ball has landed and the list is empty.
        Assert.Empty(balls);
        Assert.Equal($"Balls : {caught}", game.text.text);
    }

    [Fact]
    public void ObstaclesStopAtZeroAndTheMenuQuits()
    {
        var obstacles = ((PlayerMovement)game.player.components[1]).allobs;
        obstacles.obstacles = 1;
        obstacles.removeOneObstacle();
        obstacles.removeOneObstacle();
        Assert.Equal(0, obstacles.obstacles);
        new GameMenu().QuitGame();
        Assert.True(Application.quit);
    }
}

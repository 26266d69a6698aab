// Plays the Unity engine's part for the game's scene, a frame of 0.2 s for each line typed.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Game
{
    /// <summary>
    /// Move reads the Rigidbody as components[0], and the constructor writes into components[1] as
    /// PlayerMovement, so this order must hold.
    /// </summary>
    public GameObject player = new(new Rigidbody(), new PlayerMovement { allobs = new Obstacles() });
    public GameObject ground = new(new GroundScript());
    // The prefab that balls copy; never updated itself.
    public GameObject obstacle = new(new Rigidbody(), new ObstacleMovement()) { tag = "Obstacle" };
    public Transform obstacleParent = new();
    public Text text = new();
    public AudioSource collect = new();

    /// <summary>
    /// Each non-public instance field of PlayerMovement marked SerializeField takes the value of
    /// Game's public field with the same name, and Start is sent only after all of them are filled.
    /// </summary>
    public Game()
    {
        // As Unity fills them from the scene.
        foreach (var field in typeof(PlayerMovement).GetFields(BindingFlags.NonPublic | BindingFlags.Instance).Where(f => f.IsDefined(typeof(SerializeField))))
        {
            field.SetValue(player.components[1], typeof(Game).GetField(field.Name).GetValue(this));
        }
        player.SendMessage("Start");
    }

    public void Frame(params string[] keys)
    {
        Input.keys = keys;
        // The children are copied to a list because a collision message can change them while the
        // loop runs.
        var balls = obstacleParent.children.ToList();
        Move(player);
        foreach (var ball in balls)
        {
            Move(ball);
            var p = ball.transform.position;
            // A ball at height 1 or lower hits the player only when its x exactly equals the
            // player's x; otherwise it hits the ground.
            if (p.y <= 1)
            {
                (p.x == player.transform.position.x ? player : ground).SendMessage("OnCollisionEnter", new Collision { gameObject = ball });
            }
        }
    }

    /// <summary>
    /// Update runs first, so a velocity it sets moves the body in the same frame; for example, a y
    /// velocity of -3 takes a body from 12 to 11.4.
    /// </summary>
    void Move(GameObject body)
    {
        body.SendMessage("Update");
        var p = body.transform.position;
        var v = ((Rigidbody)body.components[0]).velocity;
        body.transform.position = new(p.x + v.x * 0.2f, p.y + v.y * 0.2f, p.z + v.z * 0.2f);
    }

    static void Main()
    {
        var game = new Game();
        // A quit line calls QuitGame and skips the frame, and the loop ends once Application.quit
        // is set; an empty line becomes one empty key.
        for (string line; !Application.quit && (line = Console.ReadLine()) != null;)
        {
            if (line == "quit")
            {
                new GameMenu().QuitGame();
                continue;
            }
            game.Frame(line.Split());
            var balls = game.obstacleParent.children.Select(b => $"{b.transform.position.x},{b.transform.position.y:F1}");
            Console.WriteLine($"player {game.player.transform.position.x} | balls {string.Join(" ", balls)} | {game.text.text}");
        }
    }
}

/*
 * Runs the game from standard input. Start sets the screen size, gives the scene manager the scene
 * names and the builder, and runs one frame whose end builds the first scene. Main then passes
 * each line to Run, which sets input or sends a touch and runs frames, and Print lists every live
 * object after it.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Plays the engine's part: loads the first scene, then takes one command a line, runs frames and
// prints what the scene holds.
public static class Program
{
    public static void Main(string[] args)
    {
        // The size comes from the arguments only when there are at least two; a single argument is
        // ignored and the screen stays 800 by 600.
        Start(args.Length > 1 ? int.Parse(args[0]) : 800, args.Length > 1 ? int.Parse(args[1]) : 600);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
            Print();
        }
    }

    public static void Start(int width, int height)
    {
        Screen.width = width;
        Screen.height = height;
        SceneManager.sceneNames = Scenes.names;
        SceneManager.build = Scenes.Build;
        // This only marks the load as pending: the frame below builds the menu at its end, so the
        // menu's scripts get Start in the first command's frame.
        SceneManager.LoadScene(0);
        Engine.Frame();
    }

    public static void Run(string line)
    {
        var words = line.Split(' ');
        var frames = 1;
        switch (words[0])
        {
            case "mouse" when words.Length == 3 && float.TryParse(words[1], out var x) && float.TryParse(words[2], out var y):
                Input.mousePosition = new Vector3(x, y, 0);
                break;
            case "click" when words.Length == 1:
                Input.mouseButtonDown = true;
                break;
            // The target's name is all of the line after "hit ", so names with spaces such as
            // "GameMusic & Score" work; if Ball or the target is missing, the plain "hit" case
            // below prints a message and no frame runs.
            case "hit" when words.Length > 1 && GameObject.Find("Ball") is GameObject ball && GameObject.Find(line.Substring(4)) is GameObject target:
                Engine.Touch(ball, target);
                break;
            // The UI's onClick would call ButtonClicked.
            case "button" when GameObject.Find("Button") is GameObject button:
                button.GetComponent<ButtonControl>().ButtonClicked();
                break;
            // Runs the given number of frames with no other input; "frames 0" or a negative count
            // runs none.
            case "frames" when words.Length == 2 && int.TryParse(words[1], out frames):
                break;
            case "hit":
            case "button":
                Console.WriteLine("nothing here by that name: " + line);
                return;
            default:
                Console.WriteLine("unknown command: " + line);
                return;
        }
        // Each accepted command ends here, so scripts see the click or the mouse position in this
        // frame, and Engine.Frame clears the click at the end of it.
        for (int i = 0; i < frames; i++)
        {
            Engine.Frame();
        }
    }

    static void Print()
    {
        // Empty when no live object has that name.
        var score = GameObject.Find("GameMusic & Score")?.GetComponent<ScoreController>().GetScore();
        Console.WriteLine($"{SceneManager.GetActiveScene().name}: score {score}, bricks left {Brick.totalBrickAmount}");
        foreach (var g in GameObject.all)
        {
            Console.WriteLine($"  {g.name} at {Format(g.transform.position)}, scale {Format(g.transform.localScale)}"
                + (g.GetComponent<Rigidbody2D>() is Rigidbody2D body ? ", velocity " + Format(body.velocity) : "")
                + (g.GetComponent<SpriteRenderer>()?.sprite is Sprite sprite ? ", sprite " + sprite.name : "")
                + (g.GetComponent<Renderer>()?.enabled == false ? ", hidden" : "")
                + (g.GetComponent<Collider2D>()?.enabled == false ? ", collider off" : "")
                + (g.GetComponents<AudioSource>().Any(a => a.isPlaying) ? ", sound" : "")
                + (g.GetComponent<Text>() is Text text ? $", text \"{text.text}\"" : ""));
        }
    }

    /// <summary>
    /// Drops z and shows at most two decimals, so 2.92f prints as 2.92.
    /// </summary>
    static string Format(Vector3 v) => $"({v.x:0.##}, {v.y:0.##})";
}

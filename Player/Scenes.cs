/*
 * Builds a scene's objects when the scene manager calls Build with its index, after the manager
 * has removed every object not kept. Prefabs are made once in static fields and taken out of the
 * live list; scripts get them and copy them. Indexes 1 and 2 go to Level with each brick's sprite
 * count, and the menu and the game-over scene each get a Button; game over also gets a score text.
 */
using UnityEngine;
using UnityEngine.UI;

// Builds each scene's objects in code, where the engine would load them from its scene files.
public static class Scenes
{
    public static readonly string[] names = { "Menu", "Level1", "Level2", "GameOver" };
    /// <summary>
    /// Static field initializers run in textual order before the static constructor, so every
    /// prefab exists by the time it adds particle renderers to brickHit and burst.
    /// </summary>
    static readonly GameObject wallHit = Prefab("WallHit"), brickHit = Prefab("BrickHit"), burst = Prefab("Burst");
    /// <summary>
    /// This Brick is never started or updated, because Engine.Frame only walks the live list and
    /// the prefab is not in it.
    /// </summary>
    static readonly Brick brickPrefab = Prefab("Brick").AddComponent<Brick>();

    static Scenes()
    {
        brickHit.AddComponent<ParticleSystemRenderer>();
        burst.AddComponent<ParticleSystemRenderer>();
    }

    // Prefabs are assets, not scene objects: only their copies live.
    static GameObject Prefab(string name)
    {
        var prefab = new GameObject(name);
        // The constructor has just added it to GameObject.all; taking it out keeps Find, Print and
        // each frame's Start and Update away from it.
        GameObject.all.Remove(prefab);
        return prefab;
    }

    /// <summary>
    /// Sizes are in pixels; with the renderer's 100 pixels a unit, the default blank covers 0.16 by
    /// 0.16 world units at scale 1.
    /// </summary>
    static Sprite Blank(string name, float width = 16, float height = 16) => new Sprite { name = name, size = new Vector2(width, height) };

    static GameObject Body(string name, float x, float y)
    {
        var body = new GameObject(name);
        body.transform.position = new Vector3(x, y, 0);
        body.AddComponent<SpriteRenderer>().sprite = Blank(name);
        body.AddComponent<Collider2D>();
        return body;
    }

    public static void Build(int index)
    {
        if (index == 1 || index == 2)
        {
            Level(index == 1 ? new[] { 0, 1, 2 } : new[] { 0, 1 });
            return;
        }
        if (index == 0)
        {
            // Only the menu makes this object, so later scenes have it only if a script has kept
            // it with DontDestroyOnLoad.
            new GameObject("GameMusic & Score").AddComponent<ScoreController>().gameObject.AddComponent<AudioSource>();
        }
        else
        {
            var text = new GameObject("ScoreText").AddComponent<Text>();
            text.gameObject.AddComponent<ScoreTextController>().scoreText = text;
        }
        new GameObject("Button").AddComponent<ButtonControl>().brickScript = brickPrefab;
    }

    // Made in the order the scripts need: the background reads the camera before CameraAnimation
    // moves it, and the ball follows the paddle within the same frame.
    static void Level(int[] spriteCounts)
    {
        var background = new GameObject("Background");
        background.AddComponent<SpriteRenderer>().sprite = Blank("Background", 800, 600);
        background.AddComponent<BackgroundFitter>();

        var camera = new GameObject("Main Camera");
        camera.transform.position = new Vector3(0, 0, -10);
        camera.AddComponent<Camera>().orthographicSize = 3;
        camera.AddComponent<CameraAnimation>().background = background;
        var fitter = camera.AddComponent<AnimationFitter>();
        fitter.hittingWallAnimation = wallHit;
        fitter.hittingBrickAnimation = brickHit;
        fitter.burstAnimation = burst;

        var walls = new GameObject("Walls");
        walls.AddComponent<WallLocationController>();
        foreach (var name in new[] { "LeftWall", "RightWall", "TopWall", "BottomWall" })
        {
            var wall = new GameObject(name);
            wall.transform.parent = walls.transform;
            // Only the bottom wall is a trigger, so the ball touching it sends OnTriggerEnter2D,
            // while the other walls send collision messages.
            wall.AddComponent<Collider2D>().isTrigger = name == "BottomWall";
            if (name == "BottomWall")
            {
                wall.AddComponent<GameOver>();
            }
            else
            {
                wall.tag = "Wall";
                wall.AddComponent<AudioSource>();
                wall.AddComponent<WallCollisionDetector>();
            }
        }

        var paddle = Body("Paddle", 0, -2.5f);
        paddle.AddComponent<AudioSource>();
        paddle.AddComponent<ObjectFitter>();
        paddle.AddComponent<Paddle>();
        var ball = Body("Ball", 0, -2.3f);
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<Ball>().hittingWallAnimation = wallHit;
        // The ball rests on the paddle, and the physics reports that contact as the level starts.
        Engine.Touch(ball, paddle);

        for (int i = 0; i < spriteCounts.Length; i++)
        {
            // Bricks sit 2 units apart at y 1.5, so Level1's Brick1 to Brick3 are at x -2, 0 and
            // 2; each colour's green rises by 0.5 a brick.
            var brick = Body("Brick" + (i + 1), 2f * i - 2, 1.5f);
            brick.GetComponent<SpriteRenderer>().color = new Color(1, 0.5f * i, 0);
            brick.AddComponent<ObjectFitter>();
            var script = brick.AddComponent<Brick>();
            // A brick with n sprites gets n + 1 sounds: Level1's counts 0, 1 and 2 give 1, 2 and 3
            // sounds, with sprites named like Brick3-1 and Brick3-2.
            script.brickSprites = new Sprite[spriteCounts[i]];
            script.audioSources = new AudioSource[spriteCounts[i] + 1];
            for (int j = 0; j <= spriteCounts[i]; j++)
            {
                script.audioSources[j] = brick.AddComponent<AudioSource>();
                if (j < spriteCounts[i])
                {
                    script.brickSprites[j] = Blank(brick.name + "-" + (j + 1));
                }
            }
            script.hittingBrickAnimation = brickHit;
            script.burstAnimation = burst;
        }

        new GameObject("GameControl").AddComponent<GameControl>().brickScript = brickPrefab;
    }
}

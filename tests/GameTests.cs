/*
 * Plays the game through Program's commands and checks the positions, sounds, scores and scene
 * changes the scripts leave in the live objects. The engine, input, time and scene state are all
 * static, so each test starts a fresh game through StartLevel1. That helper only clears the live
 * list and restarts from the menu; other static values, such as Time.frameCount, carry over
 * between tests.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// One test a job, played through Player's scenes and commands.
public class GameTests
{
    // A fresh game, with the menu's button clicked and Level1's first frame run.
    static void StartLevel1(int width = 800, int height = 600)
    {
        // Clearing first drops every object an earlier test left behind, kept ones included,
        // before Start builds the menu.
        GameObject.all.Clear();
        Program.Start(width, height);
        // The button command's frame ends by building the scene its click asked for, and "frames
        // 1" then runs Level1's Start and first Update.
        Play("button", "frames 1");
    }

    static void Play(params string[] commands)
    {
        foreach (var command in commands)
        {
            Program.Run(command);
        }
    }

    static Transform Place(string name) => GameObject.Find(name).transform;

    static void Near(float x, float y, Vector3 actual)
    {
        Assert.Equal(x, actual.x, 3);
        Assert.Equal(y, actual.y, 3);
    }

    static int Score => GameObject.Find("GameMusic & Score").GetComponent<ScoreController>().GetScore();

    static string Scene => SceneManager.GetActiveScene().name;

    [Fact]
    public void FitsTheLevelToTheScreen()
    {
        StartLevel1(1600, 1200);
        Near(-8.5f, 0, Place("LeftWall").position);
        Near(8.5f, 0, Place("RightWall").position);
        Near(0, 6.5f, Place("TopWall").position);
        Near(0, -6.5f, Place("BottomWall").position);
        Near(1, 12, Place("RightWall").localScale);
        Near(18, 1, Place("BottomWall").localScale);
        Near(30, 1, Place("Paddle").localScale);
        Assert.Equal(-5, Place("Paddle").position.y, 3);
        Assert.Equal(-4.6f, Place("Ball").position.y, 3);
        Near(2, 2, Place("Brick1").localScale);
        var effects = GameObject.Find("Main Camera").GetComponent<AnimationFitter>();
        Near(2, 2, effects.hittingWallAnimation.transform.localScale);
        Near(1.4f, 2, effects.hittingBrickAnimation.transform.localScale);
        Near(0.6f, 0.2f, effects.burstAnimation.transform.localScale);
        Assert.Equal(6, Camera.main.orthographicSize);
        Near(2, 2, Place("Background").localScale);
        // The background sprite is 800 by 600 pixels, so at 100 pixels a unit it is 8 by 6 units;
        // scale 2 makes it 16 by 12, which matches the 2 x 6 = 12 units the camera shows top to
        // bottom.
        Near(16, 12, GameObject.Find("Background").GetComponent<SpriteRenderer>().bounds.size);
    }

    [Fact]
    public void CameraAndBackgroundSlideDownIntoPlace()
    {
        StartLevel1();
        Assert.InRange(Place("Main Camera").position.y, 5.5f, 6);
        Assert.InRange(Place("Background").position.y, 5.5f, 6);
        Play("frames 600");
        Near(0, 0, Place("Main Camera").position);
        Assert.Equal(-10, Place("Main Camera").position.z);
        Near(0, 0, Place("Background").position);
    }

    [Fact]
    public void PaddleFollowsTheMouseUpToTheClamp()
    {
        StartLevel1();
        // With orthographicSize 3 at 800 by 600, ScreenToWorldPoint gives 6 / 600 = 0.01 units a
        // pixel, so x 500 lands (500 - 400) x 0.01 = 1 unit right of the centre, the value checked
        // below.
        Play("mouse 500 300");
        Assert.Equal(1, Place("Paddle").position.x, 3);
        Play("mouse 800 300");
        Assert.Equal(2.92f, Place("Paddle").position.x, 3);
        Play("mouse 0 300");
        Assert.Equal(-2.92f, Place("Paddle").position.x, 3);
    }

    [Fact]
    public void BallRidesThePaddleUntilAClickLaunchesIt()
    {
        StartLevel1(800, 1200);
        Play("mouse 500 600");
        Assert.Equal(1, Place("Ball").position.x, 3);
        Play("click");
        var velocity = GameObject.Find("Ball").GetComponent<Rigidbody2D>().velocity;
        Assert.InRange(Math.Abs(velocity.x), 1, 2);
        Assert.Equal(20, velocity.y, 3);
        Play("mouse 300 600");
        Assert.Equal(1, Place("Ball").position.x, 3);
    }

    [Fact]
    public void WallContactShowsAnEffectAndPlaysSounds()
    {
        StartLevel1();
        Play("hit Paddle");
        Assert.True(GameObject.Find("Paddle").GetComponent<AudioSource>().isPlaying);
        Play("hit LeftWall");
        Assert.True(GameObject.Find("LeftWall").GetComponent<AudioSource>().isPlaying);
        Assert.Equal(Place("Ball").position, Place("WallHit(Clone)").position);
        // At 1/60 s a frame, the effect must outlive 74 frames, counting the frame the hit ran in,
        // and be gone within the next two.
        Play("frames 73");
        Assert.NotNull(GameObject.Find("WallHit(Clone)"));
        Play("frames 2");
        Assert.Null(GameObject.Find("WallHit(Clone)"));
    }

    [Fact]
    public void BrickChangesLookOnEachHitAndBreaksOnTheLast()
    {
        StartLevel1();
        var brick = GameObject.Find("Brick3");
        var look = brick.GetComponent<SpriteRenderer>();
        var sounds = brick.GetComponents<AudioSource>();
        for (int hit = 1; hit <= 2; hit++)
        {
            Play("hit Brick3");
            Assert.Equal("Brick3-" + hit, look.sprite.name);
            Assert.Equal(hit, Score);
            // Reading material gives the particle renderer its own copy in Material.copies, and
            // the test's last assertion expects that copy gone.
            Assert.Equal(look.color, GameObject.Find("BrickHit(Clone)").GetComponent<ParticleSystemRenderer>().material.color);
            Assert.True(sounds[hit - 1].isPlaying);
        }
        Play("hit Brick3");
        Assert.NotNull(GameObject.Find("Burst(Clone)"));
        Assert.False(look.enabled);
        Assert.False(brick.GetComponent<Collider2D>().enabled);
        Assert.True(sounds[2].isPlaying);
        Assert.Equal(2, Brick.totalBrickAmount);
        // The collider is now off, so Engine.Touch sends no messages and the score stays at 3.
        Play("hit Brick3", "frames 88");
        Assert.Equal(3, Score);
        Assert.NotNull(GameObject.Find("Brick3"));
        Play("frames 2");
        Assert.Null(GameObject.Find("Brick3"));
        Assert.Empty(Material.copies);
    }

    [Fact]
    public void ClearingALevelLoadsTheNext()
    {
        StartLevel1();
        // Level1's bricks break on their 1st, 2nd and 3rd hits, six hits in all, scoring a point
        // each; the extra frame lets the load finish before the scene is checked.
        Play("hit Brick1", "hit Brick2", "hit Brick2", "hit Brick3", "hit Brick3", "hit Brick3", "frames 1");
        Assert.Equal("Level2", Scene);
        Assert.Equal(2, Brick.totalBrickAmount);
        Assert.Equal(6, Score);
        // Level2's two bricks take 1 and 2 hits.
        Play("hit Brick1", "hit Brick2", "hit Brick2");
        Assert.Equal("GameOver", Scene);
    }

    [Fact]
    public void BallThroughTheBottomEndsTheGame()
    {
        StartLevel1();
        Play("hit Brick1", "hit BottomWall", "frames 1");
        Assert.Equal("GameOver", Scene);
        Assert.Equal("Total Score: 1", GameObject.Find("ScoreText").GetComponent<Text>().text);
    }

    [Fact]
    public void ButtonOnGameOverStartsAgain()
    {
        StartLevel1();
        // A score of 0 and three bricks show that the restart resets both.
        Play("hit Brick1", "hit BottomWall", "button", "frames 1");
        Assert.Equal("Level1", Scene);
        Assert.Equal(0, Score);
        Assert.Equal(3, Brick.totalBrickAmount);
    }
}

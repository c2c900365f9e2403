/*
 * Plays command scripts through Game.Run with the output thrown away, then inspects the active
 * objects left in the scene. Engine, Time, PlayerPrefs and the static fields of the scripts keep
 * their values from one test to the next, so a test sets or reads the shared values it depends on.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameTests
{
    static void Play(string script) => Game.Run(new StringReader(script), TextWriter.Null);
    /// <summary>
    /// Gives the type's default when no active object has that name, which the null checks rely on.
    /// </summary>
    static T Find<T>(string name) => Engine.shown.Where(o => o.name == name).Select(o => o.GetComponent<T>()).FirstOrDefault();

    [Fact]
    public void ClickCountsAndStartsAndUntaggedHitLeavesBirdAlive()
    {
        // Attempts are kept in a file that outlives test runs, so the check is relative to the
        // stored count.
        int attempts = PlayerPrefs.GetInt("numberAttempts");
        Play("click\nhit RedBall");
        Assert.Equal(attempts + 1, PlayerPrefs.GetInt("numberAttempts"));
        Assert.Equal(new Vector3(), Find<Collider2D>("RedBall").transform.position);
        Assert.True(Bird.playerLife);
    }

    [Fact]
    public void PipesComeAtTheLevelSpeed()
    {
        Play("level 1\nclick\nwait 2.72");
        Vector3 pipe = Find<PipeMove>("Pipes").transform.position;
        Assert.InRange(pipe.x, 2.85f, 3.01f);
        Assert.InRange(pipe.y, -2.7f, 2.5f);
    }

    [Fact]
    public void UpFlapsAtTheForceThatRampsEveryFifteenSeconds()
    {
        // PipeHitEndsTheRun leaves timeScale at 0, and that would freeze every frame here.
        Time.timeScale = 1f;
        Play("click\nwait 15.1\nup");
        Rigidbody2D body = Find<Rigidbody2D>("Bird");
        Assert.Equal(6f, body.velocity.y);
        Assert.Equal(1.5f, body.gravityScale);
        Assert.True(body.transform.position.y < -4);
        // The frames played are 1 for click, 755 for the wait and 1 for up, so 757 × 0.02 gives
        // 15.14 seconds.
        Assert.Equal("15.14", Find<Text>("Timer").text);
    }

    [Fact]
    public void PipeHitEndsTheRun()
    {
        Play("level 2\nclick\nwait 2.1\nhit Pipes");
        Assert.Null(Find<Bird>("Bird"));
        Assert.Null(Find<PipeMove>("Pipes"));
        Assert.NotNull(Find<StartButton>("Menu"));
        Assert.Equal(0f, Time.timeScale);
        Assert.Equal(5f, DropDownMenu.speedPipes);
    }

    [Fact]
    public void UnknownLevelGivesSpeedFive()
    {
        // The later level choice replaces the earlier one.
        Play("level 2\nlevel 3");
        Assert.Equal(5f, DropDownMenu.speedPipes);
    }
}

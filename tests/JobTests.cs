/*
 * Drives BazerPath, heliFiring and UnityAdsSample through the stub's Frame loop and checks their
 * positions, static flags and console output. The constructor redirects Console to a StringWriter,
 * so the ad test and Run read what the code prints. xUnit builds a new instance for each test, so
 * each test starts with fresh output and a fresh heli.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static UnityEngine.MonoBehaviour;

public class JobTests
{
    readonly StringWriter output = new StringWriter();
    readonly heliFiring heli = new() { Player = new(), Bullet = new(), SpawnPoint = new(), enemy = new() };
    float shake;

    public JobTests() => Console.SetOut(output);

    /// <summary>
    /// Counts the marker across all output so far, not just these frames, and keeps in shake the
    /// largest distance the heli has reached from the origin.
    /// </summary>
    int Run(int frames)
    {
        while (frames-- > 0)
        {
            Frame(0.01f, heli);
            shake = Math.Max(shake, heli.transform.position.magnitude);
        }
        return output.ToString().Split("??").Length - 1;
    }

    [Fact]
    public void PathWalksFacingAheadThenLoopsOrStopsAll()
    {
        // The flag is static, so it is cleared before the walkers run.
        BazerPath.isStopPath1 = false;
        var ahead = new Vector3(1, 0, 0);
        var path = new Transform[] { new(), new() { position = ahead * 4 } };
        var looping = new BazerPath { path = path, speed = 0.25f };
        var last = new BazerPath { path = path, speed = 0.25f, loop = false };
        Frame(1, looping, last);
        Assert.Equal(ahead, looping.transform.position);
        Assert.Equal(ahead, looping.transform.forward);
        for (int frame = 2; frame <= 5; frame++)
            Frame(1, looping, last);
        Assert.True(BazerPath.isStopPath1);
        Assert.Equal(0f, looping.percentage);
    }

    [Fact]
    public void HeliFiresBurstsInRangeAndShakes()
    {
        float hits = heliFiring.hitCountVal;
        heli.enemy.position = new(160, 500, 0);
        Assert.Equal(0, Run(290));
        Assert.Equal(0, shake);
        heli.enemy.position = new(100, 500, 0);
        Assert.Equal(5, Run(240));
        Assert.InRange(shake, 0.01f, 0.301f);
        // Counts are cumulative: 5 after 240 frames and still 5 after 500 more means no new
        // marker, and the 6 after the next 30 frames means one new marker.
        Assert.Equal(5, Run(500));
        Assert.Equal(default, heli.transform.position);
        Assert.Equal(6, Run(30));
        Assert.Equal(hits + 0.05f, heliFiring.hitCountVal);
        Assert.True(heliFiring.isCameraShake);
        Assert.Equal(-0.2, heli.enemy.forward.x, 2);
    }

    [Fact]
    public void AdWaitsUntilReadyThenShowsOnce()
    {
        var ads = new UnityAdsSample();
        ads.ShowUnityVideo();
        Assert.Equal("", output.ToString());
        Frame(1, ads);
        Frame(1, ads);
        Assert.Equal("Ad shown", output.ToString().Trim());
    }
}

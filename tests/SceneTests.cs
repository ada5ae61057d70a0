using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;
using static UnityEngine.RuntimePlatform;

// One class: the stand-in's state is static.
public class SceneTests
{
    Scene scene = new();

    public SceneTests()
    {
        // At 0.5 s a frame, two frames make one game second.
        Time.deltaTime = 0.5f;
    }

    // Where each frame takes the thing from the centre.
    Vector3[] Moves(Component thing, int frames) => Enumerable.Range(0, frames).Select(frame =>
    {
        thing.transform.position = Vector3.zero;
        scene.Frame();
        return thing.transform.position;
    }).ToArray();

    [Theory]
    [InlineData(LinuxPlayer, Escape, true)]
    [InlineData(LinuxPlayer, Home, false)]
    [InlineData(Android, Menu, true)]
    public void ClockShowsTheTimeAndKeysQuit(RuntimePlatform platform, KeyCode key, bool quits)
    {
        Application.platform = platform;
        Application.quitCalled = false;
        Input.held.Add(key);
        // The clock may tick during the frame, so either the time before or the time after is
        // accepted.
        var before = DateTime.Now.ToString(@"H\:m\:s");
        scene.Frame();
        Assert.Contains(scene.system.guiText.text, new[] { before, DateTime.Now.ToString(@"H\:m\:s") });
        Assert.Equal(quits, Application.quitCalled);
    }

    [Fact]
    public void StartPoseThenMotionsAndFaces()
    {
        var faces = scene.faces;
        var idle = faces.animation["idle"];
        string Seen() => $"{scene.Playing} {scene.Face} {idle.layer} {idle.blendMode}";
        faces.AnWave();
        Assert.Equal("idle wave Tex3 4 Additive", Seen());
        faces.AnSwim();
        faces.AnWalk();
        Assert.Equal("idle swim walk wave Tex2 4 Additive", Seen());
        faces.AnStop();
        Assert.Equal("idle Tex1 0 Blend", Seen());
        faces.AnRun();
        Assert.Equal("idle run Tex2 0 Blend", Seen());
    }

    [Fact]
    public void CharacterWandersInAFourStepCycle()
    {
        var steps = Moves(scene.chara, 20);
        Assert.Equal(steps[1], steps[6]);
        // Frames 1, 7, 13 and 19 are 3 s apart. From 1 to 7 the move flips in x and y, from 7 to
        // 13 in x and z, and from 13 to 19 in y and z.
        Assert.Equal((-steps[1].x, -steps[1].y, -steps[7].x, -steps[7].z, -steps[13].y, -steps[13].z),
            (steps[7].x, steps[7].y, steps[13].x, steps[13].z, steps[19].y, steps[19].z));
    }

    [Fact]
    public void OneMotionIsPickedAtRandom()
    {
        // With each frame jumping 15 s, the 300 frames must show all five poses and nothing else.
        Time.deltaTime = 15;
        var picked = Enumerable.Range(0, 300).Select(frame =>
        {
            scene.Frame();
            return scene.Playing;
        });
        Assert.Equal(new[] { "idle", "idle run", "idle swim", "idle walk", "idle wave" }, picked.Distinct().Order());
    }

    [Fact]
    public void CollisionHoldsTheMidpointForTenSeconds()
    {
        Moves(scene.chara, 6);
        scene.chara.transform.position = new Vector3(4, 2, 0);
        scene.chara.StartCoroutine(scene.chara.OnCollisionEnter(new Collision()));
        var steps = Moves(scene.chara, 22);
        // Frame 0 and frame 20, 10 s later, both move by (10, 5, 0); frame 21 differs, so the hold
        // has ended.
        Assert.Equal((new Vector3(10, 5, 0), steps[0]), (steps[20], steps[20]));
        Assert.NotEqual(steps[0], steps[21]);
    }

    [Theory]
    [InlineData(29f, -1.5f)]
    [InlineData(-29f, 1.5f)]
    public void FishSwimsAlongXAndTurnsPastTwentyFive(float x, float turn)
    {
        var steps = Moves(scene.fish, 22);
        // Frames 1 and 20 move the same way, only along x and by at most 1.5.
        Assert.Equal((new Vector3(steps[1].x, 0, 0), steps[1]), (steps[1], steps[20]));
        Assert.InRange(steps[1].x, -1.5f, 1.5f);
        Assert.NotEqual(steps[1], steps[21]);
        // After one frame placed beyond ±25, the fish's next move is 1.5 back toward the centre.
        scene.fish.transform.position = new Vector3(x, 0, 0);
        scene.Frame();
        Assert.Equal(new Vector3(turn, 0, 0), Moves(scene.fish, 1)[0]);
    }
}

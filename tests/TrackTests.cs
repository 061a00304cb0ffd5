/*
 * Drives a Track with best score 40 through Play and checks the follow camera, the effects of the
 * zone objects and the best-score line. xUnit makes a new TrackTests for each test, so each test
 * starts from a fresh track.
 */
using System.Numerics;
using UnityEngine;
using Xunit;

public class TrackTests
{
    Track track = new(40);

    static float[] View(Camera_Follow3 c) => new[] { c.R_x, c.R_y, c.P_Y, c.P_Z, c.speed };

    [Fact]
    public void FollowCamera()
    {
        var (t, lens) = (track.camera.transform, track.camera.GetComponent<Camera>());
        Assert.Equal((false, 60f), (lens.orthographic, lens.fieldOfView));
        var (at, turn) = (t.position, t.rotation);
        track.camera.speed = 2;
        track.Play(1);
        // One frame at 15 units a second puts z at 0.25, and with speed 2 each frame moves a
        // fraction 2/60 toward the target.
        var (z, step) = (track.player.transform.position.z, 2 / 60f);
        at = Vector3.Lerp(at, new Vector3(0, 15, z - 16), step);
        turn = Quaternion.Slerp(turn, Quaternion.LookRotation(new Vector3(0, -3, z) - at, Vector3.up), step);
        Assert.Equal((at, turn), (t.position, t.rotation));
        track.camera.IsPlayerDead = true;
        track.Play(1);
        z = track.player.transform.position.z;
        // Once IsPlayerDead is set, the target and rate change and the rotation is expected to
        // stay put.
        Assert.Equal((Vector3.Lerp(at, new Vector3(0, 21, z - 51.5f), 0.75f * step), turn), (t.position, t.rotation));
    }

    [Fact]
    public void Zones()
    {
        track.Play(130);
        Assert.Equal(new[] { 2f, 5, 8, 24, 3 }, View(track.camera));
        Assert.True(track.animator.enabled);
        track.Play(64);
        Assert.Equal(2 * (new Vector3(0, 0, 60) - track.player.transform.position), track.player.GetComponent<Rigidbody>().velocity);
        track.Play(200);
        Assert.Equal(new[] { 0f, -3, 15, 16, 1 }, View(track.camera));
    }

    [Fact]
    public void Branches()
    {
        track.camera.IsCanChange = false;
        track.Play(130);
        track.player.tag = "Untagged";
        track.Play(300);
        // With IsCanChange off and the tag no longer Player, P_Z, the velocity and the line are
        // expected to stay unchanged.
        Assert.Equal((16f, new Vector3(0, 0, 15), true), (track.camera.P_Z, track.player.GetComponent<Rigidbody>().velocity, track.line.activeSelf));
    }

    [Fact]
    public void BestScoreLineShowsAndHides()
    {
        var line = track.line.transform;
        Assert.Equal(("BestScore:40", 40f), (line.GetChild(1).GetComponent<TextMesh>().text, line.position.z));
        track.Play(170);
        Assert.False(track.line.activeSelf);
    }
}

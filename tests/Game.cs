using UnityEngine;
using Xunit;

// The tests share the stand-in's one player, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the example host's scenes through the stand-in's host side, in world units.
static class Game
{
    public static void Load(int level)
    {
        Scenes.Register();
        Player.Load(level);
    }

    public static void Wait(float seconds)
    {
        Player.Play(seconds);
    }

    public static void Tap(float x, float y)
    {
        Player.Press(x, y);
        Player.Release();
    }

    // Presses at the first point, moves through the others and releases.
    public static void Drag(params float[] points)
    {
        Hold(0f, points);
    }

    // The same, holding the last point for some seconds before the release.
    public static void Hold(float seconds, params float[] points)
    {
        Player.Press(points[0], points[1]);
        for (int i = 2; i + 1 < points.Length; i += 2) Player.Move(points[i], points[i + 1]);
        Player.Play(seconds);
        Player.Release();
    }

    // Presses at the point and passes over the named dots in turn.
    public static void Trace(float x, float y, string dot, int count)
    {
        Player.Press(x, y);
        for (int i = 1; i <= count; i++) Player.Move(At(dot + i).x, At(dot + i).y);
        Player.Release();
    }

    public static GameObject Get(string name)
    {
        return Player.Get(name);
    }

    public static Vector3 At(string name)
    {
        return Player.Get(name).transform.position;
    }

    public static float Alpha(string name)
    {
        return Player.Get(name).GetComponent<tk2dSprite>().color.a;
    }
}

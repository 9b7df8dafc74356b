// Stand-in for the DOTween plug-in, not its code: the shortcut tweens move, scale or jump a
// transform over their duration in game time, linearly; Play and Pause act on the tweens by id.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public class Tween
    {
        public object id;
        internal bool playing = true;
        internal Transform target;
        internal Vector3 from, to;
        internal float duration, elapsed, power;
        internal int jumps;
        internal Action<Vector3> set;
    }

    public static class DOTween
    {
        internal static readonly List<Tween> tweens = new List<Tween>();

        public static void Init() { }

        public static int Play(object id) { return Set(id, true); }

        public static int Pause(object id) { return Set(id, false); }

        static int Set(object id, bool playing)
        {
            List<Tween> found = tweens.Where(t => Equals(t.id, id)).ToList();
            foreach (Tween t in found) t.playing = playing;
            return found.Count;
        }

        internal static Tween Add(Tween tween)
        {
            tweens.Add(tween);
            return tween;
        }

        // Called by the player once a frame.
        internal static void Step(float deltaTime)
        {
            foreach (Tween t in tweens.ToList())
            {
                if (t.target.destroyed) tweens.Remove(t);
                if (t.target.destroyed || !t.playing) continue;
                t.elapsed += deltaTime;
                float f = Math.Min(1f, t.elapsed / t.duration);
                float arc = t.power * (float)Math.Abs(Math.Sin(Math.PI * f * t.jumps));
                t.set(f >= 1f ? t.to : t.from + (t.to - t.from) * f + new Vector3(0f, arc, 0f));
                if (f >= 1f) tweens.Remove(t);
            }
        }
    }

    public static class ShortcutExtensions
    {
        public static Tween DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Add(new Tween { target = target, from = target.position, to = endValue, duration = duration, set = v => target.position = v });
        }

        public static Tween DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return DOTween.Add(new Tween { target = target, from = target.localScale, to = endValue, duration = duration, set = v => target.localScale = v });
        }

        // A jump goes along arcs of the given power, one for each jump.
        public static Tween DOJump(this Transform target, Vector3 endValue, float jumpPower, int numJumps, float duration, bool snapping = false)
        {
            return DOTween.Add(new Tween { target = target, from = target.position, to = endValue, duration = duration, power = jumpPower, jumps = numJumps, set = v => target.position = v });
        }
    }
}

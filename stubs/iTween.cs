// Stand-in for the iTween plug-in, not its code: MoveTo, ScaleTo and RotateTo add an iTween
// component that tweens its object in game time, linearly (easing is not drawn here).
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBack, easeOutSine, easeOutElastic }
    public enum LoopType { none, loop, pingPong }

    string kind;
    Hashtable args;
    Vector3 from, to;
    float duration, elapsed;
    LoopType loop;

    // Keys are case-insensitive: "easeType" and "easetype" are one key.
    public static Hashtable Hash(params object[] args)
    {
        Hashtable table = new Hashtable(StringComparer.OrdinalIgnoreCase);
        for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
        return table;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, "move", args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, "scale", args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, "rotate", args); }

    public static void Stop(GameObject target)
    {
        foreach (iTween tween in target.components.OfType<iTween>()) Destroy(tween);
    }

    // A new tween of a kind replaces the one of that kind running on the object.
    static void Launch(GameObject target, string kind, Hashtable args)
    {
        foreach (iTween running in target.components.OfType<iTween>())
            if (running.kind == kind) Destroy(running);
        iTween tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
    }

    void Start()
    {
        from = kind == "move" ? transform.position : kind == "scale" ? transform.localScale : transform.eulerAngles;
        to = args.Contains("position") ? (Vector3)args["position"] : from;
        if (args.Contains("x")) to.x = Convert.ToSingle(args["x"]);
        if (args.Contains("y")) to.y = Convert.ToSingle(args["y"]);
        if (args.Contains("z")) to.z = Convert.ToSingle(args["z"]);
        if (args.Contains("speed")) duration = (to - from).magnitude / Convert.ToSingle(args["speed"]);
        else duration = args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
        // A LoopType or its name ("pingpong", "loop"), in any case.
        if (args["looptype"] != null) Enum.TryParse(args["looptype"].ToString(), true, out loop);
    }

    void Update()
    {
        elapsed += Player.FrameTime;
        bool done = elapsed >= duration - 1e-4f;
        Vector3 value = done ? to : from + (to - from) * (elapsed / duration);
        if (kind == "move") transform.position = value;
        else if (kind == "scale") transform.localScale = value;
        else transform.eulerAngles = value;
        if (!done) return;
        if (loop == LoopType.none) Destroy(this);
        elapsed = 0f;
        if (loop == LoopType.pingPong)
        {
            to = from;
            from = value;
        }
    }
}

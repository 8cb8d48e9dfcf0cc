// Stand-in for the iTween tween plug-in: a small replacement written from the calls in the game
// scripts. A tween runs as a component of the tweened object, over engine frames, and calls back by
// method name (onstart, onupdate with the value, oncomplete) on its *target, the tweened object by
// default. Only the named axes move; a new Move, Rotate, Scale or Shake tween replaces a running one
// of the same kind on that object.
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

public class iTween : MonoBehaviour
{
    public enum EaseType { linear, easeOutBounce, easeOutBack, easeInOutSine }
    public enum LoopType { none, loop, pingPong }
    enum Kind { Move, Rotate, Scale, Value, Shake }

    Kind kind;
    Hashtable args;
    float time, delay, elapsed;
    bool begun, reverse, local;
    EaseType ease;
    LoopType loop;
    Vector3 from3, to3;
    float fromF, toF;

    public static Hashtable Hash(params object[] args)
    {
        var hash = new Hashtable();
        // A key left without a value at the end is dropped silently; iTween's own Hash logs an
        // error and returns null for an odd count.
        for (int i = 0; i + 1 < args.Length; i += 2) hash[args[i]] = args[i + 1];
        return hash;
    }

    public static void MoveTo(GameObject target, Hashtable args) { Launch(target, Kind.Move, args); }
    public static void RotateTo(GameObject target, Hashtable args) { Launch(target, Kind.Rotate, args); }
    public static void ScaleTo(GameObject target, Hashtable args) { Launch(target, Kind.Scale, args); }
    public static void ValueTo(GameObject target, Hashtable args) { Launch(target, Kind.Value, args); }
    public static void ShakePosition(GameObject target, Hashtable args) { Launch(target, Kind.Shake, args); }

    public static void Stop(GameObject target)
    {
        foreach (var tween in target.GetComponents<iTween>()) tween.Halt();
    }

    static void Launch(GameObject target, Kind kind, Hashtable args)
    {
        if (kind != Kind.Value)
            foreach (var old in target.GetComponents<iTween>()) if (old.kind == kind) old.Halt();
        var tween = target.AddComponent<iTween>();
        tween.kind = kind;
        tween.args = args;
        // Only time sets the length; a speed key, which iTween accepts for its move tweens, is
        // ignored here.
        tween.time = Number(args, "time", 1);
        tween.delay = Number(args, "delay", 0);
        tween.local = args["islocal"] is bool b && b;
        tween.ease = args["easetype"] is EaseType e ? e : EaseType.linear;
        tween.loop = args["looptype"] is LoopType l ? l : LoopType.none;
    }

    static float Number(Hashtable args, string key, float fallback)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
    }

    void Halt()
    {
        if (kind == Kind.Shake && begun) transform.localPosition = from3;
        Destroy(this);
    }

    Vector3 Current
    {
        get
        {
            if (kind == Kind.Scale) return transform.localScale;
            if (kind == Kind.Rotate) return local ? transform.localEulerAngles : transform.eulerAngles;
            return local || kind == Kind.Shake ? transform.localPosition : transform.position;
        }
        set
        {
            if (kind == Kind.Scale) transform.localScale = value;
            else if (kind == Kind.Rotate) { if (local) transform.localEulerAngles = value; else transform.eulerAngles = value; }
            else if (local || kind == Kind.Shake) transform.localPosition = value;
            else transform.position = value;
        }
    }

    void Begin()
    {
        begun = true;
        elapsed = 0;
        Callback("onstart", null);
        if (kind == Kind.Value)
        {
            fromF = Number(args, "from", 0);
            toF = Number(args, "to", 0);
            return;
        }
        from3 = Current;
        to3 = kind == Kind.Shake ? Vector3.zero : from3;
        if (args.ContainsKey("x")) to3.x = Convert.ToSingle(args["x"]);
        if (args.ContainsKey("y")) to3.y = Convert.ToSingle(args["y"]);
        if (args.ContainsKey("z")) to3.z = Convert.ToSingle(args["z"]);
    }

    void Update()
    {
        if (!begun)
        {
            elapsed += Time.deltaTime;
            if (elapsed + 1e-4f < delay) return;
            Begin();
        }
        else elapsed += Time.deltaTime;

        float p = time <= 0 ? 1 : Math.Min(1, elapsed / time);
        float e = Ease(reverse ? 1 - p : p);
        if (kind == Kind.Value)
        {
            Callback("onupdate", fromF + (toF - fromF) * e);
        }
        else if (kind == Kind.Shake)
        {
            float k = 1 - p;
            Current = from3 + new Vector3(to3.x * Random.Range(-1f, 1f) * k, to3.y * Random.Range(-1f, 1f) * k, to3.z * Random.Range(-1f, 1f) * k);
        }
        else
        {
            Current = from3 + (to3 - from3) * e;
        }
        if (p < 1) return;

        if (loop == LoopType.loop) { elapsed = 0; return; }
        if (loop == LoopType.pingPong) { elapsed = 0; reverse = !reverse; return; }
        if (kind == Kind.Shake) Current = from3;
        Destroy(this);
        Callback("oncomplete", null);
    }

    void Callback(string key, object value)
    {
        if (!(args[key] is string method)) return;
        var target = args[key + "target"] as GameObject ?? gameObject;
        Engine.SendMessage(target, method, value);
    }

    float Ease(float p)
    {
        switch (ease)
        {
            case EaseType.easeInOutSine:
                return (float)(-0.5 * (Math.Cos(Math.PI * p) - 1));
            case EaseType.easeOutBack:
                const float s = 1.70158f;
                p -= 1;
                return p * p * ((s + 1) * p + s) + 1;
            case EaseType.easeOutBounce:
                if (p < 1 / 2.75f) return 7.5625f * p * p;
                if (p < 2 / 2.75f) { p -= 1.5f / 2.75f; return 7.5625f * p * p + 0.75f; }
                if (p < 2.5f / 2.75f) { p -= 2.25f / 2.75f; return 7.5625f * p * p + 0.9375f; }
                p -= 2.625f / 2.75f;
                return 7.5625f * p * p + 0.984375f;
            default:
                return p;
        }
    }
}

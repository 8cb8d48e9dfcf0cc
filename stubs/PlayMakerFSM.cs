// Stand-in for the PlayMaker visual-scripting plug-in: only the store of named variables that the
// game scripts read and write (an unset one reads 0, false or ""). The graphs themselves are scene
// content and are not rebuilt; nothing is saved to disk.
using System.Collections.Generic;
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
    public FsmVariables FsmVariables { get; } = new FsmVariables();
}

public class FsmVariables
{
    readonly Dictionary<string, FsmInt> ints = new Dictionary<string, FsmInt>();
    readonly Dictionary<string, FsmString> strings = new Dictionary<string, FsmString>();
    readonly Dictionary<string, FsmBool> bools = new Dictionary<string, FsmBool>();

    public FsmInt GetFsmInt(string name) { return Get(ints, name); }
    public FsmString GetFsmString(string name) { return Get(strings, name); }
    public FsmBool GetFsmBool(string name) { return Get(bools, name); }

    static T Get<T>(Dictionary<string, T> store, string name) where T : new()
    {
        if (!store.TryGetValue(name, out var v)) store[name] = v = new T();
        return v;
    }
}

public class FsmInt { public int Value; }
public class FsmString { public string Value = ""; }
public class FsmBool { public bool Value; }

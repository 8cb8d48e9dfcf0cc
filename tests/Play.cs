using UnityEngine;
using Xunit;

// The engine holds one world, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public static void Steps(params string[] steps)
    {
        foreach (var step in steps) Scene.Run(step);
    }

    // A new game, a round on the topic, and the result up to its buttons.
    public static void Round(string topic)
    {
        Scene.Load();
        Steps("BtnTitleStart", "type:" + topic, "BtnMenuGo", "wait:34", "BtnResultNext");
    }

    public static string Text(string name) { return Scene.O(name).GetComponent<UnityEngine.UI.Text>().text; }
}

using UnityEngine;
using Xunit;

// The engine's state is global, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as the example does: the example's scene builders, typed keys, triggers, frames.
static class Play
{
    public static void Begin(string scene)
    {
        Scenes.Register();
        Engine.Begin(scene);
        Engine.Frame();
    }

    public static void Frame(params string[] keys)
    {
        AudioSource.played.Clear();
        Input.keys.UnionWith(keys);
        Engine.Frame();
    }

    public static void Enter(string a, string b)
    {
        AudioSource.played.Clear();
        Engine.Enter(Find(a), Find(b));
        Engine.Frame();
    }

    public static void Exit(string a, string b)
    {
        AudioSource.played.Clear();
        Engine.Exit(Find(a), Find(b));
        Engine.Frame();
    }

    public static GameObject Find(string name)
    {
        return GameObject.Find(name);
    }

    public static Vector2 At(string name)
    {
        return Find(name).transform.position;
    }

    public static string Text()
    {
        return Find("text").GetComponent<UnityEngine.UI.Text>().text;
    }

    public static bool Played(string clip)
    {
        return AudioSource.played.Exists(c => c.name == clip);
    }
}

using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts as the engine would start a scene: a 1200x800 screen, no objects, nothing
// saved, and the game's shared flags at their first values.
public abstract class EngineTest
{
    protected EngineTest()
    {
        Engine.Reset();
        Screen.width = 1200;
        Screen.height = 800;
        menu.pause = menu.InPuz = menu.redKey = menu.blueKey = false;
        take.inventory = 0;
        MenuBt.press = false;
        losing.distance = 100;
    }

    protected static T Add<T>(string tag = "Untagged") where T : Component =>
        new GameObject { tag = tag }.AddComponent<T>();

    protected static Collider Player() => Add<Collider>("Player");

    protected static Texture[] Frames(string set, int count) =>
        Enumerable.Range(0, count).Select(i => new Texture { name = set + i }).ToArray();

    // The engine sends OnGUI for the layout event too, more than once a frame.
    protected static void LayoutPass(System.Action onGUI)
    {
        Event.current.type = EventType.Layout;
        onGUI();
    }

    protected static GUI.Drawn Drawn(string content) => GUI.drawn.Find(d => d.content == content);
}

// Stand-in for the engine's player loop: the host (the example, the tests) steps it frame by frame.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine;

public static class Frame
{
    internal static readonly List<GameObject> objects = new();
    internal static readonly List<GameObject> dying = new();
    internal static readonly List<Coroutine> coroutines = new();
    internal static readonly List<MonoBehaviour> awaiting = new();
    internal static int loading;
    internal static int count;
    static float physicsTime;

    // one frame: scene switch, Start, FixedUpdate with the physics step, Update, coroutines, then Destroy
    public static void Step(float seconds = 0.02f)
    {
        count++;
        SceneManager.Advance();
        Time.deltaTime = seconds * Time.timeScale;
        Time.time += Time.deltaTime;
        Time.timeSinceLevelLoad += Time.deltaTime;
        foreach (MonoBehaviour behaviour in Running().Where(b => !b.started))
        {
            behaviour.started = true;
            Call(behaviour, "Start");
        }
        float frameTime = Time.deltaTime;
        Time.deltaTime = Time.fixedDeltaTime;
        for (physicsTime += frameTime; physicsTime > Time.fixedDeltaTime / 2; physicsTime -= Time.fixedDeltaTime)
        {
            foreach (MonoBehaviour behaviour in Running()) Call(behaviour, "FixedUpdate");
            foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>()) body.Simulate();
        }
        Time.deltaTime = frameTime;
        foreach (MonoBehaviour behaviour in Running()) Call(behaviour, "Update");
        foreach (Coroutine coroutine in coroutines.ToArray()) coroutine.Resume();
        foreach (GameObject gameObject in dying.ToArray()) Remove(gameObject);
        dying.Clear();
    }

    // steps frames until the given unscaled seconds have passed
    public static void Run(float seconds)
    {
        for (int frames = (int)System.MathF.Round(seconds / 0.02f); frames > 0; frames--) Step();
    }

    // the app is closed and opened again: every object and clock is gone, PlayerPrefs stay
    public static void Relaunch()
    {
        foreach (GameObject gameObject in objects.ToArray()) Remove(gameObject);
        Time.time = Time.timeSinceLevelLoad = physicsTime = 0;
        Time.timeScale = 1;
        Input.held.Clear();
        Input.axes.Clear();
    }

    // a prefab is an asset, not a scene object: the host builds it, then takes it out of the scene
    public static GameObject Asset(GameObject prefab)
    {
        objects.Remove(prefab);
        awaiting.RemoveAll(b => b.gameObject == prefab);
        foreach (Transform child in prefab.transform.children) Asset(child.gameObject);
        return prefab;
    }

    internal static void Clear()
    {
        foreach (GameObject gameObject in objects.Where(o => !o.kept && o.transform.parent == null).ToArray()) Remove(gameObject);
    }

    static void Remove(GameObject gameObject)
    {
        foreach (Transform child in gameObject.transform.children) Remove(child.gameObject);
        gameObject.destroyed = true;
        gameObject.components.ForEach(c => c.destroyed = true);
        objects.Remove(gameObject);
    }

    internal static void AwakePending()
    {
        MonoBehaviour[] pending = awaiting.ToArray();
        awaiting.Clear();
        foreach (MonoBehaviour behaviour in pending) Call(behaviour, "Awake");
    }

    static IEnumerable<MonoBehaviour> Running() =>
        Object.FindObjectsOfType<MonoBehaviour>().Where(b => b.enabled && !b.destroyed);

    static readonly Dictionary<(System.Type, string), MethodInfo> methods = new();

    // the engine calls its messages by name, public or not
    internal static void Call(object target, string name, object value = null)
    {
        var key = (target.GetType(), name);
        if (!methods.TryGetValue(key, out MethodInfo method))
        {
            methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
        }
        method?.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { value });
    }
}

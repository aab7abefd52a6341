using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine's static state is shared: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Plays the engine's part for one test: a new scene, its named objects, and scripts wired to them.
public abstract class SceneTest
{
    readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();

    protected SceneTest() => GameObject.ClearScene();

    protected GameObject Obj(string name)
    {
        if (!objects.TryGetValue(name, out var o)) objects[name] = o = new GameObject(name);
        return o;
    }

    static T On<T>(GameObject o) where T : Component, new() => o.GetComponent<T>() ?? o.AddComponent<T>();

    // Adds T on an object of its own and, as a scene would, sets each object, image, light or
    // transform field to the scene object of the field's name.
    protected T Add<T>() where T : MonoBehaviour, new()
    {
        var script = Obj(typeof(T).Name).AddComponent<T>();
        foreach (var f in typeof(T).GetFields())
        {
            if (f.FieldType == typeof(GameObject)) f.SetValue(script, Obj(f.Name));
            if (f.FieldType == typeof(Transform)) f.SetValue(script, Obj(f.Name).transform);
            if (f.FieldType == typeof(Image)) f.SetValue(script, On<Image>(Obj(f.Name)));
            if (f.FieldType == typeof(Light)) f.SetValue(script, On<Light>(Obj(f.Name)));
        }
        return script;
    }

    protected static Collider Touch(string tag)
    {
        var o = new GameObject(tag + "Collider") { tag = tag };
        return o.AddComponent<Collider>();
    }

    // Runs a coroutine to its next WaitForSeconds and returns the seconds; -1 once it has ended.
    protected static float Step(IEnumerator routine) =>
        routine.MoveNext() ? ((WaitForSeconds)routine.Current).seconds : -1;

    protected static void Set(bool active, params GameObject[] list)
    {
        foreach (var o in list) o.SetActive(active);
    }

    protected static void Shown(params GameObject[] list) => Assert.All(list, o => Assert.True(o.activeSelf, o.name));

    protected static void Hidden(params GameObject[] list) => Assert.All(list, o => Assert.False(o.activeSelf, o.name));

    protected static void Enabled(bool enabled, params Behaviour[] list) => Assert.All(list, b => Assert.Equal(enabled, b.enabled));
}

// Stand-in for UnityEngine.Object: the base of all the engine keeps, with its static helpers.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name { get; set; }
    internal bool destroyed;

    // false for null and for destroyed objects, as in the engine
    public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;

    // copies the object with its children and components; references inside the copy point at the copy
    public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
    {
        var map = new Dictionary<Object, Object>();
        Frame.loading++;
        GameObject copy = Copy(original as GameObject, null, map);
        foreach (var pair in map)
        {
            if (pair.Key is Component from && pair.Key is not Transform)
            {
                foreach (FieldInfo field in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                {
                    object value = field.GetValue(from);
                    field.SetValue(pair.Value, value is Object o && map.TryGetValue(o, out Object inCopy) ? inCopy : value);
                }
            }
        }
        copy.name = original.name + "(Clone)";
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        Frame.loading--;
        Frame.AwakePending();
        return (T)(Object)copy;
    }

    static GameObject Copy(GameObject from, Transform parent, Dictionary<Object, Object> map)
    {
        var to = new GameObject(from.name) { tag = from.tag, activeSelf = from.activeSelf };
        to.transform.SetParent(parent);
        to.transform.position = from.transform.position;
        to.transform.rotation = from.transform.rotation;
        to.transform.localScale = from.transform.localScale;
        map[from] = to;
        map[from.transform] = to.transform;
        foreach (Component component in from.components.Where(c => c is not Transform))
        {
            map[component] = to.AddComponent(component.GetType());
        }
        foreach (Transform child in from.transform.children)
        {
            Copy(child.gameObject, to.transform, map);
        }
        return to;
    }

    // removes the object and its children at the end of the frame
    public static void Destroy(Object obj) => Frame.dying.Add((GameObject)obj);

    public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

    public static T FindObjectOfType<T>() where T : Object => FindObjectsOfType<T>().FirstOrDefault();

    public static T[] FindObjectsOfType<T>() where T : Object =>
        Frame.objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<T>()).ToArray();
}

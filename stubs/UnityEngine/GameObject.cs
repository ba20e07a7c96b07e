// Stand-in for UnityEngine.GameObject: an object of the running scene with its components.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
    public string tag = "Untagged";
    public bool activeSelf { get; internal set; } = true;
    public Transform transform { get; }
    internal readonly List<Component> components = new();
    internal bool kept;

    public GameObject(string name = "GameObject")
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Frame.objects.Add(this);
    }

    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

    public void SetActive(bool value) => activeSelf = value;

    public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

    internal Component AddComponent(Type type)
    {
        var component = (Component)Activator.CreateInstance(type);
        component.gameObject = this;
        components.Add(component);
        if (component is MonoBehaviour behaviour)
        {
            // while a scene or a copy is being built, Awake waits until its fields are set
            Frame.awaiting.Add(behaviour);
            if (Frame.loading == 0) Frame.AwakePending();
        }
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T GetComponentInChildren<T>()
    {
        if (!activeInHierarchy) return default;
        T found = GetComponent<T>();
        foreach (Transform child in transform.children)
        {
            if (found == null) found = child.gameObject.GetComponentInChildren<T>();
        }
        return found;
    }

    // calls the named method on every component that has it, as the engine delivers its messages
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToArray())
        {
            Frame.Call(component, methodName, value);
        }
    }
}

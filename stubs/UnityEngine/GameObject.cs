// Stand-in for the Unity engine's GameObject.
using System.Collections.Generic;

namespace UnityEngine;

public class GameObject : Object
{
    internal readonly List<Component> components = new List<Component>();

    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform();
        transform.gameObject = this;
        Engine.objects.Add(this);
    }

    public Transform transform { get; }
    public bool activeSelf { get; internal set; } = true;
    public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
    public Collider2D collider2D => GetComponent<Collider2D>();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T();
        component.gameObject = this;
        Attach(component);
        return component;
    }

    internal void Attach(Component component)
    {
        components.Add(component);
        Wake();
    }

    public T GetComponent<T>() where T : class
    {
        foreach (Component component in components)
        {
            if (component is T found)
            {
                return found;
            }
        }

        return null;
    }

    public void SetActive(bool value)
    {
        activeSelf = value;
        Wake();
    }

    /// <summary>Only active objects are found, as in the engine.</summary>
    public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name && o.activeInHierarchy);

    /// <summary>Calls every method of that name on the object's scripts, private ones too.</summary>
    public void SendMessage(string methodName, object value)
    {
        foreach (Component component in components.ToArray())
        {
            Engine.Call(component, methodName, value);
        }
    }

    /// <summary>
    /// Awake for each script that has not had it, once the object is active and no scene is being
    /// built; then the same for its children.
    /// </summary>
    internal void Wake()
    {
        if (Engine.loading || !activeInHierarchy)
        {
            return;
        }

        foreach (Component component in components.ToArray())
        {
            if (component is MonoBehaviour script && !script.awoken)
            {
                script.awoken = true;
                Engine.Call(script, "Awake");
            }
        }

        foreach (Transform child in transform)
        {
            child.gameObject.Wake();
        }
    }
}

// Stand-in for the Unity engine's Object: a destroyed object compares equal to null, as in the engine.
namespace UnityEngine;

public class Object
{
    internal bool destroyed;

    public string name { get; set; }

    public static bool operator ==(Object a, Object b)
    {
        bool aNull = a is null || a.destroyed;
        bool bNull = b is null || b.destroyed;
        return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
    }

    public static bool operator !=(Object a, Object b) => !(a == b);
    public override bool Equals(object other) => other is Object o && this == o;
    public override int GetHashCode() => base.GetHashCode();

    /// <summary>
    /// Clones the object, or the object of a component, with its components, and returns the
    /// clone's counterpart of the original.
    /// </summary>
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        GameObject source = original as GameObject ?? ((Component)original).gameObject;
        GameObject clone = new GameObject(source.name + "(Clone)");
        clone.activeSelf = source.activeSelf;
        clone.transform.localScale = source.transform.localScale;
        clone.transform.eulerAngles = source.transform.eulerAngles;
        clone.transform.position = position;
        Object counterpart = clone;
        foreach (Component component in source.components)
        {
            Component copy = component.CloneFor(clone);
            counterpart = component == original ? copy : counterpart;
            clone.Attach(copy);
        }

        return counterpart;
    }

    /// <summary>Takes effect at the end of the frame.</summary>
    public static void Destroy(Object obj)
    {
        Engine.doomed.Add((GameObject)obj);
    }

    public static void DestroyImmediate(Object obj)
    {
        Engine.DestroyNow((GameObject)obj);
    }
}

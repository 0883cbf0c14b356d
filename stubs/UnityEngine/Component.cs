// Stand-in for the Unity engine's Component.
namespace UnityEngine;

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public AudioSource audio => GetComponent<AudioSource>();
    public Collider2D collider2D => GetComponent<Collider2D>();

    public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();

    internal virtual Component CloneFor(GameObject owner)
    {
        Component copy = (Component)MemberwiseClone();
        copy.gameObject = owner;
        return copy;
    }
}

// Stand-in for the Unity engine's Transform: positions and scales through the hierarchy; rotation
// is only kept.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine;

public class Transform : Component, IEnumerable
{
    private readonly List<Transform> children = new List<Transform>();
    private Transform parentTransform;

    public Vector3 localPosition;
    public Vector3 localScale = new Vector3(1, 1, 1);
    public Vector3 eulerAngles;

    public Transform parent
    {
        get { return parentTransform; }
        set
        {
            parentTransform?.children.Remove(this);
            parentTransform = value;
            value?.children.Add(this);
        }
    }

    public Vector3 lossyScale => parent == null ? localScale : Multiply(parent.lossyScale, localScale);

    /// <summary>The parent's position plus the local position scaled by the parent's scale.</summary>
    public Vector3 position
    {
        get { return parent == null ? localPosition : parent.position + Multiply(parent.lossyScale, localPosition); }
        set
        {
            Vector3 scale = parent == null ? new Vector3(1, 1, 1) : parent.lossyScale;
            Vector3 offset = parent == null ? value : value - parent.position;
            localPosition = new Vector3(offset.x / scale.x, offset.y / scale.y, offset.z / scale.z);
        }
    }

    private static Vector3 Multiply(Vector3 a, Vector3 b) => new Vector3(a.x * b.x, a.y * b.y, a.z * b.z);

    /// <summary>By index as it goes, as in the engine: a child removed on the way shifts the rest.</summary>
    public IEnumerator GetEnumerator()
    {
        for (int i = 0; i < children.Count; i++)
        {
            yield return children[i];
        }
    }
}

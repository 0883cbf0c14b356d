// Stand-in for the Unity engine's Quaternion: the scripts only pass the identity rotation.
namespace UnityEngine;

public struct Quaternion
{
    public static Quaternion identity => new Quaternion();
}

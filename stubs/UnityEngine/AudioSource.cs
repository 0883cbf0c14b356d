// Stand-in for the Unity engine's AudioSource: there is no sound device here.
namespace UnityEngine;

public class AudioSource : Behaviour
{
    public void Play()
    {
    }
}

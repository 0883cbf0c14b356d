// Stand-in for the Unity engine's MonoBehaviour: the engine's loop (Engine) finds and calls its
// Awake, Start, Update and OnDestroy.
namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
    internal bool awoken;
    internal bool started;

    internal override Component CloneFor(GameObject owner)
    {
        MonoBehaviour copy = (MonoBehaviour)base.CloneFor(owner);
        copy.awoken = false;
        copy.started = false;
        return copy;
    }
}

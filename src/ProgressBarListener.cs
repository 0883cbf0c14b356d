/*
 * Base bar callbacks: setup yields 0 and changes are ignored unless a subclass overrides them.
 */
using UnityEngine;


public class ProgressBarListener : MonoBehaviour
{
    public virtual void ValueSetup(string barId, out float value)
    {
        value = 0;
    }

    public virtual void ValueChanged(string barId, float value)
    {
    }
}

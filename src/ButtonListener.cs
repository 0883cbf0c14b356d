using UnityEngine;

/// <summary>
/// Receives the touches of its buttons by target; the back key comes as target "escape". Alpha,
/// set by PauseBox, is applied by each of its buttons to their sprites.
/// </summary>
public abstract class ButtonListener : MonoBehaviour
{
    public float Alpha = 1.0f;

    public abstract void ButtonInitialize(Button button);

    public abstract void ButtonSelected(string target, int value);

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ButtonSelected("escape", 0);
        }
    }
}

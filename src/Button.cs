using UnityEngine;

/// <summary>
/// A touch that ends on the button's collider selects its Target on its Listener.
/// </summary>
public class Button : MonoBehaviour
{
    public string Target;
    public int Value;
    public ButtonListener Listener;

    void Start()
    {
        Listener.ButtonInitialize(this);
    }

    void Update()
    {
        SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
        if (spriteRenderer != null)
        {
            spriteRenderer.color = new Color(spriteRenderer.color.r, spriteRenderer.color.g, spriteRenderer.color.b, Listener.Alpha);
        }

        if (Input.GetMouseButtonUp(0) && collider2D.OverlapPoint((Vector2)Camera.main.ScreenToWorldPoint(Input.mousePosition)))
        {
            Listener.ButtonSelected(Target, Value);
        }
    }
}

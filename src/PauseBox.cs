/*
 * Acts as a singleton panel that fades in and out. Show and Hide only switch state when the box is
 * idle, and Update then moves Progress by Speed per second, applying it as alpha to the sprite and
 * the button listener. Awake registers the instance and deactivates the object, so Show
 * reactivates it and a finished hide deactivates it again.
 */
using UnityEngine;
using System;

public class PauseBox : MonoBehaviour {

    public ButtonListener ButtonListener;
    public int SortingOrder;
    public float Speed;
    private float Progress;
    private PauseBoxState state;
    static public PauseBox Instance { get; private set;}
    static public bool Visible { get; private set; }

    static public void Show()
    {
        // A request that arrives during a running fade is dropped.
        if(Instance != null && Instance.state == PauseBoxState.Stopped )
        {
            Instance.gameObject.SetActive(true);
            Instance.state = PauseBoxState.Show;
            Visible = true;		
        }
    }

    static public void Hide()
    {
        if(Instance != null && Instance.state == PauseBoxState.Stopped )
        {
            Instance.state = PauseBoxState.Hide;
        }
    }

    private void SetAlpha(float alpha)
    {
        if (ButtonListener != null)
        {
            ButtonListener.Alpha = alpha;
        }

        SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
        if( spriteRenderer != null)
        {
            // Only the alpha channel changes, and RGB is kept.
            spriteRenderer.color = new Color(spriteRenderer.color.r, spriteRenderer.color.g, spriteRenderer.color.b, alpha);
        }        
    }

    void Awake () 
    {
        Debug.Log("PauseBox.Awake()");
        Instance = this;
        SetAlpha(Progress);
        Instance.gameObject.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {

        switch (state)
        {
            case PauseBoxState.Show:
                {
                    // With Speed 2 the fade-in takes half a second; Progress is clamped at 1 and
                    // the state returns to Stopped.
                    Progress += Speed * Time.deltaTime;
                    if (Progress >= 1.0f)
                    {
                        Progress = 1.0f;
                        state = PauseBoxState.Stopped;
                    }

                    SetAlpha(Progress);
                    break;
                }
            case PauseBoxState.Hide:
                {
                    Progress -= Speed * Time.deltaTime;
                    if (Progress <= 0.0f)
                    {
                        Progress = 0.0f;
                        state = PauseBoxState.Stopped;
                        Visible = false;
                        // Visible becomes false only once the fade-out reaches zero.
                        gameObject.SetActive(false);
                    }

                    SetAlpha(Progress);
                    break;
                }           
        }
	}               
}

#if UNITY_EDITOR
using UnityEditor;
#endif

using UnityEngine;
using System;
using System.IO;
using System.Linq;

public class ProgressBar : MonoBehaviour {

    public string BarId;    
    public SpriteRenderer PointS;
    public SpriteRenderer PointE;
    public SpriteRenderer BarS;
    public SpriteRenderer BarE;
    public SpriteRenderer Button;
    public Sprite StartSprite;
    public Sprite EndSprite;
    public Sprite ButtonSprite;
    public float Progress;
    public int SortingOrder;
    public ProgressBarListener Listener;    

    private bool buttonInTouch;

    // Use this for initialization
    void Start () 
    {
        if (Listener != null)
        {
            float value = 0.0f;
            Listener.ValueSetup(BarId, out value);
            Progress = value;
            UpdateObjects(this);
        }

        UpdateButton();
    }

    private void UpdateButton()
    {
        if (Button != null && PointS != null && PointE != null)
        {
            Button.gameObject.transform.position = Vector3.Lerp(PointS.gameObject.transform.position, PointE.gameObject.transform.position, Progress);
        }
    }

    bool PointInside(GameObject go, Vector2 point)
    {
        return go.collider2D.OverlapPoint( Camera.main.ScreenToWorldPoint( point ) );
    }

    void UpdateProgress()
    {
        float value = Progress;

        Vector3 posS = Camera.main.WorldToScreenPoint(PointS.transform.position);
        Vector3 posE = Camera.main.WorldToScreenPoint(PointE.transform.position);
        Vector3 line = posE - posS;
        Vector3 clickPoint = Input.mousePosition - posS;

        Vector3 normal = line.normalized;
        Progress = Mathf.Clamp(Vector3.Dot(normal, clickPoint) / Vector3.Dot(normal, line), 0.0f, 1.0f);

        if (value != Progress && Listener != null)
        {
            Listener.ValueChanged(BarId, Progress);
        }
       
        UpdateObjects(this);
    }


    void Update () 
    {
        if (Button != null)
        {
            if (Input.GetMouseButtonDown(0) && PointInside(Button.gameObject, Input.mousePosition))
            {
                buttonInTouch = true;
            }

            if (Input.GetMouseButtonUp(0))
            {
                buttonInTouch = false;
            }
        }

        if (buttonInTouch)
        {
            UpdateProgress();
        }


        UpdateButton();
	}

    public static void DestroyChildrens(GameObject go)
    {
        foreach (Transform child in go.transform.Cast<Transform>().ToArray())
        {
            Debug.Log("Call " + child.gameObject.name);
            DestroyChildrens(child.gameObject);
        }

        if (go.transform.parent != null)
        {
            Debug.Log("Destroy " + go.name);
            DestroyImmediate(go);
        }
    }

    public static void Reset( ProgressBar bar )
    {
        
        bar.transform.localScale = new Vector3(1, 1, 1);

        if (bar.Button != null)
        {
            DestroyImmediate(bar.Button.gameObject);
        }

        if (bar.BarS != null)
        {
            DestroyImmediate(bar.BarS.gameObject);
        }

        if (bar.BarE != null)
        {
            DestroyImmediate(bar.BarE.gameObject);
        }

        if (bar.PointS != null)
        {
            DestroyImmediate(bar.PointS.gameObject);
        }

        if (bar.PointE != null)
        {
            DestroyImmediate(bar.PointE.gameObject);
        }

        bar.PointS = null;
        bar.PointE = null;
        bar.BarS = null;
        bar.BarE = null;
        bar.Button = null;
    }

    public static void UpdateObjects( ProgressBar bar)
    {
        GameObject go = null;

        if (bar.StartSprite != null && bar.EndSprite != null)
        {
            if (bar.PointS == null)
            {
                go = new GameObject("PointS");
                bar.PointS = go.AddComponent<SpriteRenderer>();
                SpriteRenderer s = bar.PointS;
                s.sortingOrder = bar.SortingOrder;

                Rect r = new Rect(0, 0, bar.StartSprite.texture.width / 2, bar.StartSprite.texture.height);
                Sprite p = Sprite.Create(bar.StartSprite.texture, r, new Vector2(1.0f, 0.5f));
                p.name = "PointS";
                s.sprite = p;
                go.transform.parent = bar.transform;
                go.transform.localPosition = new Vector3(-1, 0, 0);
            }
            else
            {
                SpriteRenderer s = bar.PointS;
                s.sortingOrder = bar.SortingOrder;
            }

            if (bar.PointE == null)
            {
                go = new GameObject("PointE");
                bar.PointE = go.AddComponent<SpriteRenderer>();
                SpriteRenderer e = bar.PointE;
                e.sortingOrder = bar.SortingOrder;

                Rect r = new Rect(bar.EndSprite.texture.width / 2, 0, bar.EndSprite.texture.width / 2, bar.EndSprite.texture.height);
                Sprite p = Sprite.Create(bar.EndSprite.texture, r, new Vector2(0.0f, 0.5f));
                p.name = "PointE";
                e.sprite = p;
                go.transform.parent = bar.transform;
                go.transform.localPosition = new Vector3(1, 0, 0);
            }
            else
            {
                SpriteRenderer e = bar.PointE;
                e.sortingOrder = bar.SortingOrder;
            }


            if (bar.PointS != null && bar.PointE != null)
            {
                Vector2 p0 = bar.PointS.transform.position;
                Vector2 p1 = bar.PointE.transform.position;
                Vector2 d = p1 - p0;

                float angle = Mathf.Rad2Deg * Mathf.Atan2(d.y, d.x);

                if (bar.BarS == null)
                {
                    go = new GameObject("BarS");
                    bar.BarS = go.AddComponent<SpriteRenderer>();
                    SpriteRenderer s = bar.BarS;
                    s.sortingOrder = bar.SortingOrder;

                    Rect r = new Rect(bar.StartSprite.texture.width / 2, 0, 1, bar.StartSprite.texture.height);
                    Sprite p = Sprite.Create(bar.StartSprite.texture, r, new Vector2(0.0f, 0.5f));
                    p.name = "BarS";
                    s.sprite = p;
                    go.transform.parent = bar.PointS.transform;
                }
                else
                {
                    go = bar.BarS.gameObject;
                    SpriteRenderer s = bar.BarS;
                    s.sortingOrder = bar.SortingOrder;
                }
                go.transform.localScale = new Vector3(d.magnitude * 100 * bar.Progress / bar.transform.localScale.x, 1, 1);
                go.transform.localPosition = Vector3.zero;

                bar.PointS.transform.eulerAngles = new Vector3(0, 0, angle);
                bar.BarS.transform.eulerAngles = new Vector3(0, 0, angle);

                if (bar.BarE == null)
                {
                    go = new GameObject("BarE");
                    bar.BarE = go.AddComponent<SpriteRenderer>();
                    SpriteRenderer e = bar.BarE;
                    e.sortingOrder = bar.SortingOrder;

                    Rect r = new Rect(bar.EndSprite.texture.width / 2, 0, 1, bar.EndSprite.texture.height);
                    Sprite p = Sprite.Create(bar.EndSprite.texture, r, new Vector2(1.0f, 0.5f));
                    p.name = "BarE";
                    e.sprite = p;
                    go.transform.parent = bar.PointE.transform;
                }
                else
                {
                    go = bar.BarE.gameObject;
                    SpriteRenderer e = bar.BarE;
                    e.sortingOrder = bar.SortingOrder;
                }
                go.transform.localScale = new Vector3(d.magnitude * 100 * (1.0f - bar.Progress) / bar.transform.localScale.x, 1, 1);
                go.transform.localPosition = Vector3.zero;

                bar.PointE.transform.eulerAngles = new Vector3(0, 0, angle);
                bar.BarE.transform.eulerAngles = new Vector3(0, 0, angle);

                if (bar.Button == null)
                {
                    go = new GameObject("Button");
                    bar.Button = go.AddComponent<SpriteRenderer>();
                    SpriteRenderer b = bar.Button;
                    b.sortingOrder = bar.SortingOrder + 1;
                    b.sprite = bar.ButtonSprite;
                    go.transform.parent = bar.transform;
                    go.AddComponent<BoxCollider2D>();
                }
                else
                {
                    SpriteRenderer b = bar.Button;
                    b.sortingOrder = bar.SortingOrder + 1;
                    b.sprite = bar.ButtonSprite;
                    go = bar.Button.gameObject;
                }

                go.transform.eulerAngles = new Vector3(0, 0, angle);

                go.transform.position = Vector3.Lerp(bar.PointS.transform.position, bar.PointE.transform.position, bar.Progress);
            }
        }
    }
}

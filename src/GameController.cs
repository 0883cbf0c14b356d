/*
 * Runs the tunnel game on a ring of 64 reused Tunnel cells, where each new cell is placed randomly
 * ahead of the previous one and joined to it by a portal. Once the player leaves the first cell,
 * the camera climbs each frame and the score follows its height. The player is then tested against
 * nearby cells and portals, and cells falling 8 units below the camera are recycled to the front.
 * Leaving every tested cell ends the game, saves the score under "Result" and loads the result
 * scene.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class GameController : MonoBehaviour
{
    public GameObject pauseBox;
    public GameObject pauseButton;		
	public GameObject player;
    public GameObject explodeObj;

    public GameObject point;
	public Colli colli;
	public Tunnel TunnelCell;
    private List<Tunnel> tunnelList = new List<Tunnel>();
	private int tunnelCounter = 0;
	private int tunnelPosition = 0;
    private int tunnelDestroyer = 0;
    private bool cameraMoving = false;
	private Vector3 cameraPosition;
    public float maxRadius = 3.0f;
    public float minRadius = 1.0f;

	public float speed;

    public TextMesh pointText;
    public TextMesh speedText;
    public int points;
    private bool gameEnd;

    private float cameraAccel;
    private float cameraSpeed;
    public float cameraSpeedMax;

	// Use this for initialization
	void Awake () 
	{            
        AdShow.HideContent("main_banner");
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        cameraAccel = 2.0f;
        cameraSpeed = 0.5f;

        // The fixed seed makes every run produce the same tunnel layout.
        UnityEngine.Random.seed = 1002;
        gameEnd = false;
        cameraPosition = Camera.main.transform.position;            

        Vector3 pos = Vector3.zero;
        for( int i = 0; i < 64; i++)
        {
            Tunnel tunnel = Instantiate(TunnelCell, pos, Quaternion.identity) as Tunnel;
            tunnelList.Add(tunnel);
        }

        // First Cell
        tunnelList[0].Position = Vector2.zero;
        tunnelList[0].Radius = 1.0f;

        // These 63 calls place cells 1 to 63, leaving tunnelCounter at 63, so the next recycle
        // links slot 63 back to slot 0.
        for (int i = 0; i < 63; i++)
        {
            SetNextTunnel(tunnelCounter++);
        }        
    }

	void OnDestroy () 
	{
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
        AdShow.ShowContent("main_banner");
	}

    bool IntersectLineAndCircle( Vector2 p0, Vector2 p2, Vector2 c, float r )
    {
        return false;
    }

	// Update is called once per frame
	void Update () 
    {
        // The camera starts only after the player first leaves the starting cell, and cameraMoving
        // is never reset afterwards.
        if (!cameraMoving 
            && player != null 
                && !this.PointInside(tunnelList[0].Position, tunnelList[0].Radius, player.transform.position) )
        {
            cameraMoving = true;
        }

        if (!gameEnd)
        {
            // The score is ten times the camera height, so y = 12.34 gives 123; it stops changing
            // after the game ends.
            points = (int)(Camera.main.transform.position.y * 10);
        }
        pointText.text = points.ToString("00000");
        
        CheckTouch();

        if (!gameEnd)
        {
            CheckInsideTunnel();
        }

        if (cameraMoving)
        {
            speedText.text = cameraSpeed.ToString("0.00");
            cameraPosition.y += Time.deltaTime * cameraSpeed;
            // Speed grows by 2.0 per second until it passes 2.75, which takes about 1.1 s from the
            // initial 0.5, then by 0.05 per second up to cameraSpeedMax.
            cameraSpeed += Time.deltaTime * cameraAccel;
            if (cameraSpeed > 2.75f)
            {
                cameraAccel = 0.05f;
            }
            if (cameraSpeed > cameraSpeedMax)
            {
                cameraSpeed = cameraSpeedMax;
            }
        }

        Camera.main.transform.position = cameraPosition;

        if (player != null)
        {
            // Camera x closes 2.5 × deltaTime of its gap to the player each frame, which is about
            // 4% of the gap at 60 fps.
            cameraPosition.x += (player.transform.position.x - cameraPosition.x) * 2.5f * Time.deltaTime;
        }
        CheckTunnelDestroy();
	}

    void CheckTunnelDestroy()
    {
        float cameraY = Camera.main.transform.position.y;
        Vector2 cellPosition = tunnelList[tunnelDestroyer%64].Position;
        // Only the oldest cell is tested here, so at most one cell is recycled per frame.
        if (cameraY - cellPosition.y > 8.0f)
        {
            tunnelDestroyer++;
            SetNextTunnel(tunnelCounter++);
        }
    }


	bool PointInside(Vector2 cp, float cr, Vector2 p)
	{
		float distance = Vector2.Distance(cp, p);
		return distance < cr;
	}

	void CheckInsideTunnel()
	{
        Vector2 playerPos = player.transform.position;
        int ip = tunnelPosition;
        bool isOutside = true;
        // Searches ten slots around the last known cell, from five behind to four ahead, wrapping
        // around the ring of 64.
        for (int i = -5; i < 5; i++)
        {
            int ci = tunnelPosition + i;
            if (ci < 0) ci += 64;
            if (ci >= 64) ci -= 64;

            Tunnel tunnel = tunnelList[ci];
            if (tunnel.PointInside(playerPos))
            {
                isOutside = false;
                ip = ci;
                break;
            }
            else
            {
                Vector2 pc;
                float pr;
                // Being inside the portal circle to the next cell also counts as inside, but it
                // does not move tunnelPosition.
                FindPortalCircle(ci, out pc, out pr);
                if (PointInside(pc, pr, playerPos))
                {
                    isOutside = false;                    
                    break;
                }
            }
        }

        tunnelPosition = ip;

		// The explosion is spawned where the player was, and the saved "Result" is what the result
		// screen reads.
		if (isOutside)
		{
            GameObject.Instantiate(explodeObj, player.transform.position, Quaternion.identity);

            Destroy(player);

            gameEnd = true;
            PlayerPrefs.SetInt("Result", points);
            Debug.Log("Outside");
            FadeScene.LoadLevel("ResultScene", 0.0f);
            audio.Play();
		}
	}


    private bool TouchInside(GameObject g, Vector2 p)
    {
        Debug.Log("Paused");
        return g.collider2D.OverlapPoint(p);
    }

    void CheckTouch()
    {
        if (PauseBox.Instance != null && PauseBox.Instance.enabled == true)
        {
            return;
        }

        Vector3 inputPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        // The button must be held down over the pause button's collider, not just pressed, to open
        // the pause box.
        if (Input.GetMouseButton(0) && TouchInside(pauseButton, inputPos) )
        {            
            pauseBox.SetActive(true);
            PauseBox.Instance.enabled = true;
            PauseBox.Show();
            audio.Play();

            return;
        }
    }

	// Calculate direction for next tunnel
	Vector2 RandomDirection()
	{
		// Sine gives x and cosine gives y, so y is always positive and new cells always go upward;
		// for example, 30° gives (0.5, 0.866).
		float angle = UnityEngine.Random.Range(-75.0f, 75.0f);
		Vector2 result = new Vector2(Mathf.Sin(Mathf.Deg2Rad * angle), Mathf.Cos(Mathf.Deg2Rad * angle));

		return result;
	}

	/// <summary>
	/// Positions slot ci+1 from slot ci and builds the portal from ci to it, so slot ci must
	/// already have its position and radius.
	/// </summary>
	void SetNextTunnel(int ci)
	{
		Tunnel tp = tunnelList[ci%64];
		Tunnel tn = tunnelList[(ci+1)%64];

		Vector2 dc = RandomDirection();
        float r = UnityEngine.Random.Range(minRadius, maxRadius);

        Debug.Log("Position " + tp.Position.ToString());
        Debug.Log("Radius " + tp.Radius.ToString());
        // The new center lies between the previous rim and r − 0.35 beyond it, so the two circles
        // overlap by at least 0.35; for example, a radius 1 followed by r = 2 at t = 0.5 puts the
        // centers 1.825 apart.
        Vector2 wp = tp.Position + dc * tp.Radius;
        Vector2 wc = wp + dc * (r - 0.35f);
        tn.Position = Vector2.Lerp(wp, wc, UnityEngine.Random.Range(0.0f, 1.0f));
        tn.Radius = r;
		
		tp.portal = Portal.CreatePortal(tp.Position, tp.Radius, tn.Position, tn.Radius);
    }


    void FindPortalCircle(int ci, out Vector2 cp, out float cr)
    {
        Tunnel t0 = tunnelList[ci % 64];
        if (t0 != null && t0.portal != null)
        {
            cp = (t0.portal.p0 + t0.portal.p1) * 0.5f;
            cr = Vector2.Distance(t0.portal.p0, t0.portal.p1) * 0.5f;
        }
        else
        {
            // A zero radius contains no point, because PointInside compares strictly.
            cp = Vector2.zero;
            cr = 0.0f;
        }
    }


    bool FindCenterOfCircle(int ci, out Vector2 cp, out float cr)
    {
        Tunnel t0 = tunnelList[ci % 64];
        Tunnel t1 = tunnelList[(ci + 1) % 64];
        Tunnel t2 = tunnelList[(ci + 2) % 64];

        float d = Vector2.Distance(t0.Position, t2.Position);
        

        // Cells two apart must overlap by more than 0.25; the circle is centered on the centroid
        // of the three centers, with its radius set to the nearest center distance.
        if (d < t0.Radius + t2.Radius - 0.25f)
        {
            cp = (t0.Position + t1.Position + t2.Position) / 3.0f;

            float r = Vector2.Distance(cp, t0.Position);
            r = Mathf.Min(r, Vector2.Distance(cp, t1.Position));
            r = Mathf.Min(r, Vector2.Distance(cp, t2.Position));

            cr = r;

            return true;
        }

        cp = Vector2.zero;
        cr = 0.0f;
        return false;
    }

    float RadiusOfTriangle( Vector2 p0, Vector2 p1, Vector3 p2)
    {
        float a = Vector2.Distance(p0, p1);
        float b = Vector2.Distance(p1, p2);
        float c = Vector2.Distance(p2, p0);
        // Heron's formula gives the area, and the area divided by the semi-perimeter is the
        // incircle radius; sides 3, 4 and 5 give 6 / 6 = 1.
        float p = 0.5f * (a + b + c);
        float s = Mathf.Sqrt(p * (p - a) * (p - b) * (p - c));
        return s / p;
    }
}

/*
 * Plays GameScene through the console host and checks the generated tunnel, steering by tilt, the
 * end of a run and the pause box. Cells gathers the instantiated tunnel cells in the order
 * Engine.Objects yields them, and the tests treat neighbours in that list as neighbours in the
 * tunnel. Index 1 serves as a spot inside the tunnel. A Play call with a null scene keeps running
 * the scene already loaded, so each test builds on the state left by its earlier calls.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameTests : HostTest
{
    /// <summary>
    /// Matches on the clone name, so only instantiated copies count and the cell template itself is
    /// left out.
    /// </summary>
    static List<Tunnel> Cells()
    {
        List<Tunnel> cells = new List<Tunnel>();
        foreach (GameObject go in Engine.Objects)
        {
            if (go.name == "TunnelCell(Clone)")
            {
                cells.Add(go.GetComponent<Tunnel>());
            }
        }
        return cells;
    }

    [Fact]
    public void EachCellOverlapsTheNextThroughAPortalOnBothCircles()
    {
        Play("GameScene");
        List<Tunnel> cells = Cells();
        // The scene must build exactly 64 cells, which gives 63 neighbouring pairs to check.
        Assert.Equal(64, cells.Count);
        for (int i = 0; i < 63; i++)
        {
            Tunnel t0 = cells[i];
            Tunnel t1 = cells[i + 1];
            float d = Vector2.Distance(t0.Position, t1.Position);
            // Neighbours must overlap: their centres are closer than the sum of their radii.
            Assert.True(d < t0.Radius + t1.Radius);
            foreach (Vector2 p in new[] { t0.portal.p0, t0.portal.p1 })
            {
                // When the distance exceeds the difference of the radii, neither circle lies
                // inside the other, so the circles cross and both portal ends must lie on both
                // circles. Otherwise the portal collapses to one point. Example: radii 3 and 2 at
                // distance 4 give 4 > 1, so both ends are checked against both circles.
                if (d > Mathf.Max(t0.Radius, t1.Radius) - Mathf.Min(t0.Radius, t1.Radius))
                {
                    Assert.Equal(t0.Radius, Vector2.Distance(p, t0.Position), 3);
                    Assert.Equal(t1.Radius, Vector2.Distance(p, t1.Position), 3);
                }
                else
                {
                    Assert.Equal(t0.portal.p0, t0.portal.p1);
                }
            }
        }
    }

    [Fact]
    public void TheSameSeedGivesTheSameTunnel()
    {
        Play("GameScene");
        // The second load must give equal positions in the same order, so the layout may not
        // depend on anything that changes between loads.
        List<Vector2> first = Cells().ConvertAll(cell => cell.Position);
        Play("GameScene");
        Assert.Equal(first, Cells().ConvertAll(cell => cell.Position));
    }

    [Fact]
    public void TiltingAfterCalibrationSteersTheBallAndTheCameraFollows()
    {
        // Set before loading so that this tilt is the one calibrated as neutral. The later tilt of
        // 0.7, 0.3 then differs from it by 0.4 on x and by nothing on y.
        Input.acceleration = new Vector3(0.3f, 0.3f, 0);
        Play("GameScene", "wait 0.02");
        // Puts the ball inside the second cell; start keeps the value assigned, not a position
        // read back.
        Vector2 start = Find("Player").transform.position = Cells()[1].Position;
        // The camera's speed, 0.5 at the start, is held at its maximum.
        Find("GameController").GetComponent<GameController>().cameraSpeedMax = 0.6f;
        // The running scene continues: it tilts, lets 0.2 s pass, then prints the texts on screen.
        string shown = Play(null, "tilt 0.7 0.3", "wait 0.2", "show");
        // 0.4 of tilt at sensitivity 0.5 and speed 10, for 0.2 s.
        Assert.Equal(0.4f, Find("Player").transform.position.x - start.x, 1);
        // The y tilt equals the calibrated y, so the ball must not move vertically.
        Assert.Equal(start.y, Find("Player").transform.position.y, 3);
        // The camera, from x 0, has moved toward the ball.
        float ballX = Find("Player").transform.position.x;
        Assert.True(System.Math.Abs(ballX - Camera.main.transform.position.x) < System.Math.Abs(ballX));
        // Points are printed as five digits and the speed, held at the 0.6 set above, with two
        // decimals.
        Assert.Matches("Points: [0-9]{5}\nSpeed: 0.60\n", shown);
        // While a run is going, the screen must not dim.
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
    }

    [Fact]
    public void LeavingTheTunnelExplodesTheBallStoresTheScoreAndShowsTheResult()
    {
        // Loading the game hides the banner ad.
        Assert.Contains("ad: hide main_banner", Play("GameScene"));
        Find("Player").transform.position = Cells()[1].Position;
        // A second inside the tunnel lets points build up before the ball leaves.
        Play(null, "wait 1");
        // x 50 must be outside every cell, so the very next frame ends the run.
        Find("Player").transform.position = new Vector3(50, 0, 0);
        Play(null, "wait 0.02");
        int score = Find("GameController").GetComponent<GameController>().points;
        Assert.True(score > 0);
        Assert.Null(Find("Player"));
        Assert.NotNull(Find("Explosion(Clone)"));
        // The score is stored under Result at once, before the result scene loads.
        Assert.Equal(score, PlayerPrefs.GetInt("Result"));
        // Only after a further fade does the banner return and ResultScene load, showing the score
        // padded to five digits.
        string shown = Play(null, "wait 0.6", "show");
        Assert.Contains("ad: show main_banner\nscene: ResultScene", shown);
        Assert.Contains("Result: " + score.ToString("00000"), shown);
        // The end of the run gives the screen's sleep back to the system setting.
        Assert.Equal(SleepTimeout.SystemSetting, Screen.sleepTimeout);
    }

    [Fact]
    public void TouchingPauseFadesTheBoxInAndShowHideFadeItAndItsButtons()
    {
        Play("GameScene", "wait 0.02");
        GameObject box = Find("PauseBox");
        Assert.False(box.activeSelf);
        // Gives the box a listener and a resume child with a sprite, collider and button, so the
        // test can see the fade carried over to the box's children.
        ButtonListener listener = box.GetComponent<PauseBox>().ButtonListener = new GameObject("PauseListener").AddComponent<setupButtonListener>();
        GameObject resume = new GameObject("resume");
        resume.transform.parent = box.transform;
        resume.AddComponent<SpriteRenderer>();
        resume.AddComponent<BoxCollider2D>();
        resume.AddComponent<Button>().Listener = listener;

        // Tapping pause shows the box at once, but only partly faded in.
        Play(null, "tap PauseButton");
        SpriteRenderer sprite = box.GetComponent<SpriteRenderer>();
        Assert.True(box.activeSelf && PauseBox.Visible);
        Assert.InRange(sprite.color.a, 0.01f, 0.5f);
        // A Hide during the fade-in does not stop it: 0.5 s later the box and its child are fully
        // opaque.
        PauseBox.Hide();
        Play(null, "wait 0.5");
        Assert.Equal(1.0f, sprite.color.a);
        Assert.Equal(1.0f, resume.GetComponent<SpriteRenderer>().color.a);

        PauseBox.Hide();
        Play(null, "wait 0.25");
        // A Show during the fade-out does not bring the box back: the alpha is still falling and
        // the child keeps the same alpha.
        PauseBox.Show();
        Play(null, "wait 0.1");
        Assert.InRange(sprite.color.a, 0.2f, 0.4f);
        Assert.Equal(sprite.color.a, resume.GetComponent<SpriteRenderer>().color.a, 3);
        // Visible stays true until the fade-out ends.
        Assert.True(PauseBox.Visible);
        Play(null, "wait 0.2");
        // 0.55 s after Hide, the fade has ended, the box is deactivated and Visible is false.
        Assert.False(box.activeSelf || PauseBox.Visible);
    }
}

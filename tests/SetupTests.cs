/*
 * Checks SetupScene and AccelManager. Dragging the sensitivity bar's knob stores the value, and a
 * new load places the bar at it. The bar's built parts can be removed and built again. The
 * sensitivity defaults, is stored at once and scales the calibrated tilt.
 */
using UnityEngine;
using Xunit;

public class SetupTests : HostTest
{
    [Fact]
    public void DraggingTheKnobStoresTheSensitivityAndTheBarStartsAtIt()
    {
        // Dragging the knob to x 0.6 must give a sensitivity of 0.8, both in AccelManager and in
        // PlayerPrefs.
        Play("SetupScene", "wait 0.02", "drag Button 0.6 0");
        Assert.Equal(0.8f, AccelManager.Sensitivity, 3);
        Assert.Equal(0.8f, PlayerPrefs.GetFloat("AccelSensitivity"), 3);
        // A new load reads the stored value back: progress 0.8, with the knob again at x 0.6.
        Play("SetupScene", "wait 0.02");
        Assert.Equal(0.8f, Find("Sensitivity").GetComponent<ProgressBar>().Progress, 3);
        Assert.Equal(0.6f, Find("Button").transform.position.x, 3);
    }

    [Fact]
    public void MenuAndBackLoadTheMainScene()
    {
        Assert.Contains("scene: MainScene", Play("SetupScene", "tap menu", "wait 0.6"));
        Assert.Contains("scene: MainScene", Play("SetupScene", "key escape", "wait 0.6"));
    }

    [Fact]
    public void ResetRemovesTheBuiltPartsAndDestroyChildrensTheChildren()
    {
        Play("SetupScene", "wait 0.02");
        ProgressBar bar = Find("Sensitivity").GetComponent<ProgressBar>();
        string[] parts = { "PointS", "PointE", "BarS", "BarE", "Button" };
        // Reset removes all five parts, UpdateObjects rebuilds them, and DestroyChildrens removes
        // them again while keeping the bar object.
        ProgressBar.Reset(bar);
        Assert.All(parts, name => Assert.Null(Find(name)));
        ProgressBar.UpdateObjects(bar);
        Assert.All(parts, name => Assert.NotNull(Find(name)));
        ProgressBar.DestroyChildrens(bar.gameObject);
        Assert.All(parts, name => Assert.Null(Find(name)));
        Assert.NotNull(Find("Sensitivity"));
    }

    [Fact]
    public void SensitivityDefaultsStoresAtOnceAndScalesTheCalibratedTilt()
    {
        // With PlayerPrefs cleared by HostTest, no value is stored, so the default applies.
        Assert.Equal(0.5f, AccelManager.Sensitivity);
        AccelManager.Sensitivity = 0.25f;
        Assert.Equal(0.25f, PlayerPrefs.GetFloat("AccelSensitivity"));
        Input.acceleration = new Vector3(0.1f, -0.2f, 0);
        AccelManager.Calibrate();
        // The calibrated tilt of (0.1, -0.2) is subtracted, then scaled by 0.25: (0.5 - 0.1) ×
        // 0.25 = 0.1 and (0.2 + 0.2) × 0.25 = 0.1.
        Vector3 value = AccelManager.CalibratedValue(new Vector3(0.5f, 0.2f, 0));
        Assert.Equal(0.1f, value.x, 5);
        Assert.Equal(0.1f, value.y, 5);
    }
}

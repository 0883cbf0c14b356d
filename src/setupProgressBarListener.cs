/// <summary>
/// The setup screen's bar sets the tilt sensitivity.
/// </summary>
public class setupProgressBarListener : ProgressBarListener
{
    public override void ValueSetup(string barId, out float value)
    {
        value = AccelManager.Sensitivity;
    }

    public override void ValueChanged(string barId, float value)
    {
        AccelManager.Sensitivity = value;
    }
}

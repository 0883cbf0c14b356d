/// <summary>
/// The pause box's fade: Stopped between fades, Show while fading in, Hide while fading out.
/// </summary>
public enum PauseBoxState
{
    Stopped,
    Show,
    Hide
}

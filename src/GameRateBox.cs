using UnityEngine;

/// <summary>
/// Opens this game's own store page, by the app id that its scene gives it.
/// </summary>
public class GameRateBox : MonoBehaviour
{
    public string AppId;
    static public GameRateBox Instance { get; private set; }

    void Awake()
    {
        Instance = this;
    }

    public void OpenRateLink()
    {
        AdShow.OpenStore(AppId);
    }
}

using UnityEngine;

/// <summary>
/// Config check before the tables are read. The tables ship with the game, so there is nothing to download.
/// </summary>
public class ConfigUpdate : MonoBehaviour
{
    public static ConfigUpdate Instance;

    void Awake()
    {
        Instance = this;
    }

    public void CheckConfig(System.Action callback)
    {
        callback();
    }
}

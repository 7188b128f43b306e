using UnityEngine;

[System.Serializable]
public class Replay : MonoBehaviour
{
    /// <summary>
    /// Static, so it keeps its value across level loads. IsMenuOn.Start reads it.
    /// </summary>
    [System.NonSerialized]
    public static bool is_restart; //flag to start driving at once instead of showing the menu
}

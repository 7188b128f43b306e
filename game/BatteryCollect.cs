using UnityEngine;

[System.Serializable]
public class BatteryCollect : MonoBehaviour
{
    /// <summary>
    /// Static, so one count is shared by every instance and kept across level loads.
    /// </summary>
    [System.NonSerialized]
    public static int charge; //one for each collected pickup
}

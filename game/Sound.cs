using UnityEngine;

[System.Serializable]
public class Sound : MonoBehaviour
{
    // On until the "sound" pref is read, as a missing key means on.
    [System.NonSerialized]
    public static bool is_Sound_On = true;
}

using UnityEngine;

/// <summary>
/// The driving script on the car "Hummer"; the menu switches it off while it shows.
/// </summary>
[System.Serializable]
public class PlayerCar_Script : MonoBehaviour
{
    [System.NonSerialized]
    public static float besttime;
}

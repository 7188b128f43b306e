/*
 * Creates a copy of prefabText each time something enters this trigger.
 */
using UnityEngine;

[System.Serializable]
public class PickupMessage : MonoBehaviour
{

    public GameObject prefabText;

    public void OnTriggerEnter()
    {
        Instantiate(prefabText);
    }
}

using UnityEngine;

[System.Serializable]
public class OnTouchDown : MonoBehaviour
{
    public GameObject LeftButton;
    public GameObject RightButton;

    /// <summary>
    /// Logs each time this object is clicked or touched.
    /// </summary>
    public void OnMouseDown()
    {
        Debug.Log("You touched the left button");
        //every time I touch the left button, this function is called
    }

}

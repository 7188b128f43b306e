using UnityEngine;

[System.Serializable]
public class MenuMusic : MonoBehaviour
{
    // Use this for initialization
    public void Start()
    {

        MusicMenu();

    }

    // Update is called once per frame
    public void Update()
    {

    }

    /// <summary>
    /// Music plays only when sound is on; StopMusic stops it either way.
    /// </summary>
    public void MusicMenu()
    {
        //if sound is on

        if (Sound.is_Sound_On) audio.Play();
    }

    public void StopMusic()
    {
        audio.Stop();
    }

}

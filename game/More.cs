/*
 * Acts as a touch button. A touch starting on it shows the pressed texture and plays a click when
 * sound is on. It then opens an external store page in the platform's browser or store app.
 */
using UnityEngine;

[System.Serializable]
public class More : MonoBehaviour
{
    public GUITexture more;
    public Texture2D[] more_tex;

    public AudioClip click;

    public void Start()
    {

    }

    // Update is called once per frame
    public void Update()
    {
        if (Input.touchCount > 0)
        {
            foreach (Touch touch1 in Input.touches)
            {
                if (touch1.phase == TouchPhase.Began)
                    if (more.HitTest(touch1.position))
                    {
                        more.texture = more_tex[1];

                        if (Sound.is_Sound_On) audio.PlayOneShot(click);

                        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio+Games");
                    }
                // Any touch ending anywhere restores the normal texture; more_tex needs two
                // entries.
                if (touch1.phase == TouchPhase.Ended)
                {
                    more.texture = more_tex[0];
                }
            }
        }
    }
}

/*
 * Acts as the in-race menu button. A touch starting on it sets the static is_pause flag, plays a
 * click and loads scene 0. IsMenuOn.Start reads that flag to show the menu and then clears it.
 * Start also reads the saved sound setting into Sound.is_Sound_On.
 */
using UnityEngine;

[System.Serializable]
public class PauseMenuMenu : MonoBehaviour
{
    public GUITexture menu;
    public Texture2D[] menu_tex;
    public GameObject hud;
    public GameObject menuItems;
    public PlayerCar_Script script;
    public GameObject hummer;

    [System.NonSerialized]
    public static bool is_pause;

    public GameObject pauseMenu;

    public AudioClip click;

    public void Start()
    {
        // A saved 0, which is also the value when the key is missing, means sound on; any other
        // value means off.
        Sound.is_Sound_On = PlayerPrefs.GetInt("sound") == 0 ? true : false;
    }

    // Update is called once per frame
    public void Update()
    {
        // testing GUI touches
        if (Input.touchCount > 0)
        {
            foreach (Touch touch1 in Input.touches)
            {
                if (touch1.phase == TouchPhase.Began)
                    if (menu.HitTest(touch1.position))
                    {
                        menu.texture = menu_tex[1];
                        // The flag is static, so it survives the scene load that follows.
                        is_pause = true;
                        if (Sound.is_Sound_On) audio.PlayOneShot(click);
                        Application.LoadLevel(0);
                    }
                if (touch1.phase == TouchPhase.Ended)
                {
                    menu.texture = menu_tex[0];
                }
            }
        }
        // ends
    }

}

/*
 * Runs the main menu. Start reads a saved level-1 completion flag into the static checker, which
 * Update turns each frame into the level-2 lock or unlock icon. Start also sizes four upgrade bars
 * from saved values. Escape toggles between the quit panel and the play menu through quit. A touch
 * or click on the play button opens the level panel, whose inspector-wired buttons load scene 1 or
 * 2, go back, or quit.
 */
using UnityEngine;

[System.Serializable]
public class MainPlay : MonoBehaviour
{
    public GameObject quitPanel;
    public GameObject levelPanel;

    public GameObject PlayMenu;
    public GUITexture btn;
    public Texture2D[] btnTexture;

    public GameObject loadingImg;

    public AudioClip click;
    public GUITexture engBar;
    public GUITexture susBar;
    public GUITexture TyrBar;
    public GUITexture FeulBar;

    internal int engValue = 0;
    internal int susValue = 0;
    internal int tyrValue = 0;
    internal int feulValue = 0;

    /// <summary>
    /// True while the play menu is shown; Escape and No both flip it, so it stays in step with
    /// which panel is visible.
    /// </summary>
    public bool quit = true;

    /// <summary>
    /// True means level 2 is locked; Update reads it every frame to pick which icon is active.
    /// </summary>
    [System.NonSerialized]
    public static bool checker;
    public GameObject leve2UnLock;
    public GameObject leve2Lock;

    public void Start()
    {
        // disabling all other menu items

        quit = true;
        levelPanel.SetActive(false);

        PlayerPrefs.GetInt("leve1Complete");
        // GetInt returns 0 for a missing key, so a fresh install leaves level 2 locked.
        if (PlayerPrefs.GetInt("leve1Complete") == 1)
        {
            Debug.Log("1");
            checker = false;
        }
        else
        {
            checker = true;
        }
        Debug.Log("asdf");
        updateValues();
    }

    public void updateValues()
    {
        engValue = PlayerPrefs.GetInt("EngValue");
        susValue = PlayerPrefs.GetInt("SusValue");
        tyrValue = PlayerPrefs.GetInt("TyrValue");
        feulValue = PlayerPrefs.GetInt("FeulValue");

        // Clamps each value to at least 1, since a missing key reads as 0.
        engValue = engValue >= 1 ? engValue : 1;
        susValue = susValue >= 1 ? susValue : 1;
        tyrValue = tyrValue >= 1 ? tyrValue : 1;
        feulValue = feulValue >= 1 ? feulValue : 1;

        Rect engInset = engBar.pixelInset;
        // Width is negative and shrinks the bar by the missing levels. Example: engValue 3 on a
        // 1280-wide screen gives -0.0375 * 2 * 1280 = -96 px, and a value of 5 gives 0.
        engInset.width = Screen.width * (-0.0375f * (5 - engValue));
        engBar.pixelInset = engInset;

        Rect susInset = susBar.pixelInset;
        // Suspension uses a scale of 10 at half the step, e.g. susValue 4 at 1280 wide gives
        // -0.01875 * 6 * 1280 = -144 px.
        susInset.width = Screen.width * (-0.01875f * (10 - susValue));
        susBar.pixelInset = susInset;

        Rect tyrInset = TyrBar.pixelInset;
        tyrInset.width = Screen.width * (-0.0375f * (5 - tyrValue));
        TyrBar.pixelInset = tyrInset;

        Rect feulInset = FeulBar.pixelInset;
        feulInset.width = Screen.width * (-0.0375f * (5 - feulValue));
        FeulBar.pixelInset = feulInset;

        Debug.Log("Call Func" + engValue);

    }

    // Update is called once per frame
    public void Update()
    {
        if (checker == true)
        {
            leve2UnLock.SetActive(false);
            leve2Lock.SetActive(true);
        }
        if (!checker)
        {
            leve2UnLock.SetActive(true);
            leve2Lock.SetActive(false);
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            quit = !quit;
            print(quit);
            if (!quit)
            {
                quitPanel.SetActive(true);
                PlayMenu.SetActive(false);
            }
            else
            {
                quitPanel.SetActive(false);
                PlayMenu.SetActive(true);
            }
        }

        if (Input.touchCount > 0)
        {
            foreach (Touch touch1 in Input.touches)
            {
                // A touch that begins on the button swaps in the pressed texture, plays the click
                // when sound is on and opens the level panel; btnTexture needs at least two
                // entries.
                if (touch1.phase == TouchPhase.Began)
                    if (btn.HitTest(touch1.position))
                    {
                        btn.texture = btnTexture[1];




                        if (Sound.is_Sound_On) audio.PlayOneShot(click);
                        playButtonMethod();
                    }
                // Any touch ending anywhere restores the normal texture, not only one on the
                // button.
                if (touch1.phase == TouchPhase.Ended)
                {
                    btn.texture = btnTexture[0];
                }
            }
        }
    }


    public void playButtonMethod()
    {
        levelPanel.SetActive(true);
        PlayMenu.SetActive(false);
    }

    /// <summary>
    /// Mouse path for the same action; it fires only when the release is over the element that was
    /// pressed.
    /// </summary>
    public void OnMouseUp()
    {
        if (Sound.is_Sound_On) audio.PlayOneShot(click);
        levelPanel.SetActive(true);
        PlayMenu.SetActive(false);
    }

    // Level 1 btn is pressed CALLED FROM INSPECTOR
    public void Level1()
    {
        // Load LEVEL With Index Number 1
        levelPanel.SetActive(false);
        // The loading image is turned on before LoadLevel so it shows while the new scene loads.
        loadingImg.SetActive(true);
        Application.LoadLevel(1);
    }

    // Level 2 btn is pressed CALLED FROM INSPECTOR
    public void Level2()
    {
        // Load Level With Index Number 2
        levelPanel.SetActive(false);
        loadingImg.SetActive(true);
        Application.LoadLevel(2);
    }

    public void BackBtn()
    {
        levelPanel.SetActive(false);
        PlayMenu.SetActive(true);
    }


    public void Yes()
    {
        Application.Quit();
    }

    public void No()
    {
        quitPanel.SetActive(false);
        PlayMenu.SetActive(true);
        // Flips quit back to true so the next Escape opens the quit panel again.
        quit = !quit;
    }
}

/*
 * Each instance is one menu button whose BtnType decides what a mouse-up does. Home, Shop, Setting
 * and Credits show their own panel and hide the others. They reset every tab texture through
 * deSelect, then mark their own tab with the second texture. Exit opens the car-selection store
 * instead, hides the menu background and resets the time scale. Home also asks the play button
 * object to redraw its upgrade bars.
 */
using UnityEngine;

public enum Btn
{
    Home,
    Play,
    Setting,
    Credits,
    Exit,
    Shop
}

[System.Serializable]
public class MenuBttns : MonoBehaviour
{

    /// <summary>
    /// Set per instance in the inspector; defaults to Home.
    /// </summary>
    public Btn BtnType = Btn.Home;
    public GameObject homeMenu;
    public GameObject ShopMenu;
    public GameObject settingMenu;
    public GameObject CraditMenu;

    public GUITexture menubg;
    public GUITexture homeTexture;
    public GUITexture shopTexture;
    public GUITexture settingTexture;
    public GUITexture carditTexture;
    public GUITexture exitTexture;

    /// <summary>
    /// Index 0 is the normal image and index 1 the selected one, so each array needs two entries.
    /// </summary>
    public Texture2D[] homeImg;
    public Texture2D[] shopImg;
    public Texture2D[] settingImg;
    public Texture2D[] craditImg;
    public Texture2D[] exitImg;

    public AudioClip click;
    /// <summary>
    /// Set true when Credits is chosen; nothing shown resets it.
    /// </summary>
    [System.NonSerialized]
    public static bool is_credit; //flage to check Credits Menu

    public GameObject carSelectionMenu;
    public GameObject store;
    public GameObject mymenu;

    public void Start()
    {
        menubg.enabled = true;
        mymenu.SetActive(true);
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
                { }
            }
        }
        // ends
    }

    public void OnMouseUp()
    {
        // Fires only when the mouse is released over the same element it was pressed on.
        OnActionUp();
    }

    public void deSelect()
    {
        homeTexture.texture = homeImg[0];
        shopTexture.texture = shopImg[0];
        settingTexture.texture = settingImg[0];
        carditTexture.texture = craditImg[0];
        exitTexture.texture = exitImg[0];
        // The click lives here, so every tab switch that calls deSelect plays it once.
        if (Sound.is_Sound_On) audio.PlayOneShot(click);
    }

    public void OnActionUp()
    {
        switch (BtnType)
        {
            case Btn.Play:
                Application.LoadLevel(1);
                carSelectionMenu.SetActive(false);
                break;
            case Btn.Home:
                homeButtonMethod();
                carSelectionMenu.SetActive(false);
                break;
            case Btn.Setting:
                settingButtonMethod();
                carSelectionMenu.SetActive(false);
                break;
            case Btn.Shop:
                shopButtonMethod();
                carSelectionMenu.SetActive(false);
                break;
            case Btn.Credits:
                homeMenu.active = false;
                ShopMenu.active = false;
                settingMenu.active = false;
                CraditMenu.active = true;

                deSelect();
                carditTexture.texture = craditImg[1];
                is_credit = true;
                store.SetActive(false);
                menubg.enabled = true;
                mymenu.SetActive(true);

                break;
            // Exit goes to the store and car-selection view rather than quitting.
            case Btn.Exit:
                storeButtonMethod();
                break;
        }
    }

    public void homeButtonMethod()
    {
        carSelectionMenu.SetActive(false);
        menubg.enabled = true;
        store.SetActive(false);
        homeMenu.active = true;
        ShopMenu.active = false;
        settingMenu.active = false;
        CraditMenu.active = false;
        deSelect();
        homeTexture.texture = homeImg[1];
        // Sends updateValues by name to the object at path PlayMenu/play, so its bars are redrawn
        // from saved values; Find returns null if that path is absent.
        GameObject.Find("PlayMenu/play").SendMessage("updateValues");
        mymenu.SetActive(true);
        settingMenu.SetActive(false);
    }

    public void shopButtonMethod()
    {
        settingMenu.SetActive(false);
        homeMenu.active = false;
        ShopMenu.active = true;
        settingMenu.active = false;
        CraditMenu.active = false;
        deSelect();
        shopTexture.texture = shopImg[1];
        store.SetActive(false);
        menubg.enabled = true;
        mymenu.SetActive(true);
    }

    public void settingButtonMethod()
    {
        settingMenu.SetActive(true);
        homeMenu.active = false;
        ShopMenu.active = false;
        settingMenu.active = true;
        CraditMenu.active = false;
        deSelect();
        settingTexture.texture = settingImg[1];
        store.SetActive(false);
        menubg.enabled = true;
        mymenu.SetActive(true);
    }

    public void storeButtonMethod()
    {
        settingMenu.SetActive(false);
        // Resets time to normal speed so the store runs normally even if time had been scaled.
        Time.timeScale = 1;
        deSelect();
        ShopMenu.SetActive(false);
        carSelectionMenu.SetActive(true);
        store.SetActive(true);
        // The menu background and mymenu are hidden so only the store and car selection show.
        menubg.enabled = false;
        mymenu.SetActive(false);
    }


}

/*
 * Sets the race scene's opening state: the menu is shown, the HUD hidden, the car's driving script
 * disabled, music stopped and the saved best time written out. Two static flags from other scripts
 * can then change that state. A restart flag goes straight into driving with menu music. A pause
 * flag forces the menu state and is cleared.
 */
using UnityEngine;

[System.Serializable]
public class IsMenuOn : MonoBehaviour
{
    public GameObject menuItems;
    public GameObject hud;
    public PlayerCar_Script script;
    public GameObject hummer;
    /// <summary>
    /// Static, so other scripts read it without a reference; Start sets it true and nothing shown
    /// resets it.
    /// </summary>
    [System.NonSerialized]
    public static bool is_menu;

    public GUIText bestTimeShow;

    public int min;
    public int sec;

    public void Start()
    {
        //start game script off


        menuItems.active = true;
        hud.active = false;

        script = (PlayerCar_Script)hummer.GetComponent("PlayerCar_Script");

        script.enabled = false;
        is_menu = true;
        GameObject.Find("Hummer").SendMessage("StopMusic");

        BestTime();

        // Replay.is_restart is not cleared here, so it applies on every load while it stays true.
        if (Replay.is_restart)
        {
            menuItems.active = false;
            hud.active = true;
            script = (PlayerCar_Script)hummer.GetComponent("PlayerCar_Script");
            script.enabled = true;
            GameObject.Find("Hummer").SendMessage("MusicMenu");
        }
        if (PauseMenuMenu.is_pause)
        {
            menuItems.active = true;
            hud.active = false;


            script = (PlayerCar_Script)hummer.GetComponent("PlayerCar_Script");


            script.enabled = false;
            // Clearing the flag makes the pause override one-shot; otherwise every later load
            // would reopen the menu.
            PauseMenuMenu.is_pause = false;

            GameObject.Find("Hummer").SendMessage("StopMusic");
        }
    }
    public void Update()
    {
    }

    public void BestTime()
    {
        // Example: besttime 125.7 gives 125.7 / 60 = 2.09, truncated to 2, and 125.7 % 60 = 5.7,
        // truncated to 5, shown as "02:05".
        min = (int)(PlayerCar_Script.besttime / 60f);
        sec = (int)(PlayerCar_Script.besttime % 60f);

        bestTimeShow.text = string.Format("{0:00}:{1:00}", min, sec);
    }
}

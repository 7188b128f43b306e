// The start: it does Unity's part and no more. It builds the menu scene's objects in code, as the
// scene file would, wires the scripts' fields, sends Awake, Start and Update, feeds a few touches and
// keys, and builds a level's objects when a script loads it. After each step it prints the screen.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

// HitTest places a button from its object's position as a fraction of these sizes. Every object
// here stays at position 0, so button rectangles are plain pixel coordinates on an 800 by 480
// screen.
Screen.width = 800;
Screen.height = 480;
// Each Frame adds this to Time.time, so the host runs at 50 frames a second of game time.
Time.deltaTime = 0.02f;
// The level whose objects are built, where 0 is the menu. Step compares it with
// Application.loadedLevel to know when to rebuild, since LoadLevel here only records the index.
int shownLevel = 0;
// The menu is built and started once here; any later scene is built only inside Step.
BuildMenu();
StartScene();

// An empty step still runs one frame, so the first printout shows the menu after Awake, Start and
// one Update.
Step("start", () => { });
// 400, 225 lies in the play button's rectangle, which runs from 375 to 425 across and 200 to 250
// up, as set by Button in BuildMenu.
Step("touch the play button", () => Touch(400, 225));
// Obj searches inactive objects too, so messages still reach scripts whose panels are hidden.
Step("back", () => Obj("play").SendMessage("BackBtn"));
Step("shop tab", () => Obj("Shop").SendMessage("OnMouseUp"));
Step("exit tab, which opens the store", () => Obj("Exit").SendMessage("OnMouseUp"));
Step("next vehicle", () => Obj("Vehicles").SendMessage("nextButtonMethod"));
Step("select with no coins", () => Obj("Vehicles").SendMessage("selectButtonMethod"));
Step("B", () => Key(KeyCode.B));
Step("select again", () => Obj("Vehicles").SendMessage("selectButtonMethod"));
Step("home tab", () => Obj("Home").SendMessage("OnMouseUp"));
Step("touch the play button", () => Touch(400, 225));
// Step sees the new loadedLevel after this message and rebuilds the scene with BuildLevel before
// it prints.
Step("level 1", () => Obj("play").SendMessage("Level1"));
// Calls Collected directly with the first object parented to a spawn point, which is a pickup the
// controller spawned during the level's Awake.
Step("collect a pickup", () => Obj("Pickups").GetComponent<PickupController>().Collected(
    GameObject.scene.First(g => g.transform.parent != null && g.transform.parent.gameObject.tag == "SpawnPoint")));
Step("enter the message trigger", () => Obj("MessageTrigger").SendMessage("OnTriggerEnter"));
// Time.time is set by hand. The Frame that follows adds 0.02, and the next step overwrites the
// result with 90.
Step("leave the lap trigger at 10 s", () => { Time.time = 10; Obj("LapTrigger").GetComponent<LapTime>().OnTriggerExit(null); });
Step("enter it at 90 s", () =>
{
    Time.time = 90;
    LapTime lap = Obj("LapTrigger").GetComponent<LapTime>();
    lap.OnTriggerEnter(null);
    // Lastlap is private, so it is read by reflection. LevelTests expects 80 from the same pair of
    // times, 10 and 90.
    Console.WriteLine("lap stored: " + typeof(LapTime).GetField("Lastlap", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(lap));
});
Step("left shift", () => Key(KeyCode.LeftShift));
Step("touch the left button", () => Obj("LeftButton").SendMessage("OnMouseDown"));
// 765, 445 falls in the pause button's rectangle, which runs from 740 to 790 across and 420 to 470
// up.
Step("touch pause", () => Touch(765, 445));

// Runs one action and one frame. If a script loaded another level, it replaces every object with
// that level's and starts it, then prints each active object. Statics such as PlayerPrefs, Time
// and the game's static fields outlive the rebuild.
void Step(string what, Action act)
{
    Console.WriteLine("> " + what);
    act();
    Frame();
    if (Application.loadedLevel != shownLevel)
    {
        shownLevel = Application.loadedLevel;
        // Clearing the list drops every old object at once, so nothing of the old scene receives
        // the new scene's messages.
        GameObject.scene.Clear();
        // Every level other than 0 gets the same objects from BuildLevel.
        if (shownLevel == 0) BuildMenu(); else BuildLevel();
        StartScene();
        Frame();
    }
    // Only objects active in the hierarchy are listed, so a child of a hidden panel is left out
    // even when its own flag is on.
    Console.WriteLine("  level " + shownLevel + ": " + string.Join(", ", GameObject.scene.Where(g => g.activeInHierarchy).Select(Describe)));
}

string Describe(GameObject g)
{
    string shown = (g.transform.parent != null ? g.transform.parent.name + "/" : "") + g.name;
    GUITexture texture = g.GetComponent<GUITexture>();
    // In the scenes built here, a GUITexture with no texture is an upgrade bar, so its inset width
    // is shown in place of a texture name. A disabled GUITexture adds nothing.
    if (texture != null && texture.enabled) shown += texture.texture != null ? " [" + texture.texture.name + "]" : " [width " + texture.pixelInset.width + "]";
    if (g.GetComponent<GUIText>() != null) shown += " \"" + g.GetComponent<GUIText>().text + "\"";
    if (g.GetComponent<UnityEngine.UI.Text>() != null) shown += " \"" + g.GetComponent<UnityEngine.UI.Text>().text + "\"";
    // Music is reported from the AudioSource on the object that carries MenuMusic, the menu's
    // Hummer.
    if (g.GetComponent<MenuMusic>() != null && g.GetComponent<AudioSource>().isPlaying) shown += " (music playing)";
    // The field of view comes from Camera.main, while the position is this object's own.
    if (g.GetComponent<Camera>() != null) shown += " (field of view " + Camera.main.fieldOfView + " at " + g.transform.position + ")";
    return shown;
}

// Sends the message to every active object of the scene, as Unity does.
void Broadcast(string message)
{
    // ToArray copies the list first, because a message can add objects through Instantiate or
    // remove them through Destroy while the loop runs. Objects added this way miss the current
    // message, and an object deactivated earlier in the loop is skipped.
    foreach (GameObject g in GameObject.scene.ToArray())
        if (g.activeInHierarchy) g.SendMessage(message, SendMessageOptions.DontRequireReceiver);
}

void StartScene()
{
    // Every Awake runs before any Start, as in Unity, so a Start can use fields that another
    // object's Awake filled in.
    Broadcast("Awake");
    Broadcast("Start");
}

void Frame()
{
    Broadcast("Update");
    // Time advances after Update, so scripts read the time at the frame's start. After 5 frames
    // from 0, for example, they read 0.1.
    Time.time += Time.deltaTime;
}

void Touch(float x, float y)
{
    // A touch lasts two frames, Began and then Ended, so scripts that react to either phase see
    // it.
    foreach (TouchPhase phase in new[] { TouchPhase.Began, TouchPhase.Ended })
    {
        Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y) } };
        Frame();
    }
    // Cleared so that the Frame Step runs afterwards sees no touch; a touch step therefore runs
    // three frames.
    Input.touches = new Touch[0];
}

void Key(KeyCode key)
{
    // The key counts as pressed for exactly one frame, as GetKeyDown reports in Unity.
    Input.keysDown.Add(key);
    Frame();
    Input.keysDown.Clear();
}

// Matches the exact, case-sensitive name among all objects, active or not, and returns the first
// match or null. So "play" finds the play button, not the "Play" tab.
GameObject Obj(string name) => GameObject.scene.Find(g => g.name == name);

// The GameObject constructor already adds the object to the scene list; the parent and the active
// flag are set afterwards.
GameObject Make(string name, GameObject parent = null, bool active = true)
{
    GameObject g = new GameObject(name);
    if (parent != null) g.transform.parent = parent.transform;
    g.SetActive(active);
    return g;
}

// Index 0 is the up image and index 1 the down image.
Texture2D[] Textures(string name) => new[] { new Texture2D { name = name + "_up" }, new Texture2D { name = name + "_down" } };

// A 50 by 50 pixel button whose inset is its screen rectangle, since the object stays at position
// 0.
GUITexture Button(GameObject g, float x, float y, Texture2D texture)
{
    GUITexture button = g.AddComponent<GUITexture>();
    button.pixelInset = new Rect(x, y, 50, 50);
    button.texture = texture;
    return button;
}

// Six children in a fixed order, which callers map one by one to the vehicle fields.
GameObject[] Vehicles(GameObject parent) =>
    new[] { "redCar", "whiteCar", "truck", "redJeep", "blueJeep", "militaryJeep" }.Select(n => Make(n, parent)).ToArray();

void BuildMenu()
{
    AudioClip click = new AudioClip { name = "click" };
    GameObject hummer = Make("Hummer");
    hummer.AddComponent<PlayerCar_Script>();
    hummer.AddComponent<MenuMusic>();
    hummer.AddComponent<AudioSource>();

    // Panels made inactive here start hidden.
    GameObject menu = Make("Menu"), hud = Make("Hud"), playMenu = Make("PlayMenu"), levelPanel = Make("LevelPanel");
    GameObject carSelection = Make("CarSelection", active: false), store = Make("Store", active: false);
    GameObject shopMenu = Make("ShopMenu", active: false), settingMenu = Make("SettingMenu", active: false), creditMenu = Make("CreditMenu", active: false);
    GUITexture menuBg = Make("MenuBg").AddComponent<GUITexture>();
    menuBg.texture = new Texture2D { name = "menu_bg" };

    GameObject play = Make("play", playMenu);
    play.AddComponent<AudioSource>();
    MainPlay mainPlay = play.AddComponent<MainPlay>();
    mainPlay.btnTexture = Textures("play");
    mainPlay.btn = Button(play, 375, 200, mainPlay.btnTexture[0]);
    mainPlay.quitPanel = Make("QuitPanel", active: false);
    mainPlay.levelPanel = levelPanel;
    mainPlay.PlayMenu = playMenu;
    mainPlay.loadingImg = Make("Loading", active: false);
    mainPlay.click = click;
    mainPlay.engBar = Make("EngBar", playMenu).AddComponent<GUITexture>();
    mainPlay.susBar = Make("SusBar", playMenu).AddComponent<GUITexture>();
    mainPlay.TyrBar = Make("TyrBar", playMenu).AddComponent<GUITexture>();
    mainPlay.FeulBar = Make("FeulBar", playMenu).AddComponent<GUITexture>();
    mainPlay.leve2UnLock = Make("Level2", levelPanel);
    mainPlay.leve2Lock = Make("Level2Locked", levelPanel);

    // The order matters: indices 0 to 4 feed the five texture fields below, and Play, the sixth,
    // has none. Each tab sits 60 pixels right of the one before at y 430, from Home at 0 to Play
    // at 300.
    Btn[] tabs = { Btn.Home, Btn.Shop, Btn.Setting, Btn.Credits, Btn.Exit, Btn.Play };
    Texture2D[][] images = tabs.Select(t => Textures(t.ToString().ToLower())).ToArray();
    GUITexture[] tabTextures = tabs.Select((t, i) => Button(Make(t.ToString(), menu), 60 * i, 430, images[i][0])).ToArray();
    // Every tab gets the same references; only BtnType tells them apart.
    foreach (Btn tab in tabs)
    {
        GameObject g = Obj(tab.ToString());
        g.AddComponent<AudioSource>();
        MenuBttns button = g.AddComponent<MenuBttns>();
        button.BtnType = tab;
        button.homeMenu = playMenu;
        button.ShopMenu = shopMenu;
        button.settingMenu = settingMenu;
        button.CraditMenu = creditMenu;
        button.menubg = menuBg;
        button.homeTexture = tabTextures[0];
        button.shopTexture = tabTextures[1];
        button.settingTexture = tabTextures[2];
        button.carditTexture = tabTextures[3];
        button.exitTexture = tabTextures[4];
        button.homeImg = images[0];
        button.shopImg = images[1];
        button.settingImg = images[2];
        button.craditImg = images[3];
        button.exitImg = images[4];
        button.click = click;
        button.carSelectionMenu = carSelection;
        button.store = store;
        button.mymenu = menu;
    }

    mainMenuController browser = Make("Vehicles").AddComponent<mainMenuController>();
    GameObject[] vehicles = Vehicles(browser.gameObject);
    browser.redCar = vehicles[0];
    browser.whiteCar = vehicles[1];
    browser.truck = vehicles[2];
    browser.redJeep = vehicles[3];
    browser.blueJeep = vehicles[4];
    browser.militaryJeep = vehicles[5];
    // mainMenu and menu both get the same Menu object.
    browser.mainMenu = menu;
    browser.menu = menu;
    browser.starHolder = Make("StarHolder");
    browser.coinsBar = Make("CoinsBar");
    browser.carSelectionMenu = carSelection;
    browser.mainBG = menuBg;
    browser.stage = Make("Stage");
    browser.store = store;
    browser.cube = Make("Cube");
    browser.insufficient = Make("Insufficient", carSelection).AddComponent<UnityEngine.UI.Text>();
    browser.totalCoinsText = Make("Coins", browser.coinsBar).AddComponent<GUIText>();
    browser.priceText = Make("Price", carSelection).AddComponent<UnityEngine.UI.Text>();
    browser.levelRoot = levelPanel;
    browser.PlayMenuRoot = playMenu;

    GameObject more = Make("More", menu);
    more.AddComponent<AudioSource>();
    More moreButton = more.AddComponent<More>();
    moreButton.more_tex = Textures("more");
    moreButton.more = Button(more, 700, 10, moreButton.more_tex[0]);
    moreButton.click = click;

    IsMenuOn menuState = Make("MenuState").AddComponent<IsMenuOn>();
    menuState.menuItems = menu;
    menuState.hud = hud;
    menuState.hummer = hummer;
    menuState.bestTimeShow = Make("BestTime", menu).AddComponent<GUIText>();
}

// Built whenever a level other than the menu is loaded. Unlike the menu's, this Hummer has no
// MenuMusic or AudioSource.
void BuildLevel()
{
    GameObject hummer = Make("Hummer"), hud = Make("Hud");
    PlayerCar_Script car = hummer.AddComponent<PlayerCar_Script>();

    selectedCar chosen = Make("Cars").AddComponent<selectedCar>();
    GameObject[] vehicles = Vehicles(chosen.gameObject);
    chosen.redCar = vehicles[0];
    chosen.whiteCar = vehicles[1];
    chosen.truck = vehicles[2];
    chosen.redJeep = vehicles[3];
    chosen.blueJeep = vehicles[4];
    chosen.militaryJeep = vehicles[5];

    GameObject pause = Make("Pause", hud);
    pause.AddComponent<AudioSource>();
    PauseMenuMenu pauseButton = pause.AddComponent<PauseMenuMenu>();
    pauseButton.menu_tex = Textures("pause");
    pauseButton.menu = Button(pause, 740, 420, pauseButton.menu_tex[0]);
    pauseButton.hud = hud;
    pauseButton.menuItems = Make("PauseItems", active: false);
    pauseButton.script = car;
    pauseButton.hummer = hummer;
    pauseButton.pauseMenu = Make("PauseMenu", active: false);
    pauseButton.click = new AudioClip { name = "click" };

    // Prefabs are assets, not objects of the scene.
    GameObject battery = Make("Battery"), pickupText = Make("PickupText");
    // Removed from the scene list so they get no Awake or Update and are not printed; only their
    // copies from Instantiate join the scene.
    GameObject.scene.Remove(battery);
    GameObject.scene.Remove(pickupText);
    // Four points tagged SpawnPoint, 20 units apart along x: 0, 20, 40 and 60.
    for (int i = 0; i < 4; i++)
    {
        GameObject point = Make("SpawnPoint" + i);
        point.tag = "SpawnPoint";
        point.transform.position = new Vector3(20 * i, 0, 0);
    }
    Make("Pickups").AddComponent<PickupController>().pickupPrefab = battery;
    Make("MessageTrigger").AddComponent<PickupMessage>().prefabText = pickupText;
    Make("LapTrigger").AddComponent<LapTime>().font = new Font { name = "font" };

    GameObject camera = Make("Main Camera");
    // The tag is what makes this camera Camera.main.
    camera.tag = "MainCamera";
    camera.AddComponent<Camera>();
    camera.AddComponent<SmoothFollow>();
    test view = Make("CameraButton").AddComponent<test>();
    view.playerCar = hummer;
    view.my = hummer;

    OnTouchDown left = Make("LeftButton", hud).AddComponent<OnTouchDown>();
    left.LeftButton = left.gameObject;
    left.RightButton = Make("RightButton", hud);
}

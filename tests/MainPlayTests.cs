/*
 * Tests the menu's play button script: its touch handling, the level panel, the level lock, the
 * upgrade bars and the quit panel. The constructor builds the play button under a PlayMenu parent,
 * wires every field, and sends Start. xUnit makes a new instance for each test, so each test
 * starts from fresh objects, while prefs and Application.loadedLevel stay static.
 */
using UnityEngine;
using Xunit;

public class MainPlayTests : SceneTest
{
    readonly GameObject playMenu, play;
    readonly MainPlay mainPlay;
    readonly Texture2D[] textures = Textures();

    public MainPlayTests()
    {
        playMenu = Make("PlayMenu");
        play = Make("play", playMenu);
        play.AddComponent<AudioSource>();
        mainPlay = play.AddComponent<MainPlay>();
        mainPlay.PlayMenu = playMenu;
        mainPlay.btnTexture = textures;
        mainPlay.btn = Button(play, textures);
        mainPlay.quitPanel = Make("QuitPanel");
        mainPlay.quitPanel.SetActive(false);
        mainPlay.levelPanel = Make("LevelPanel");
        mainPlay.loadingImg = Make("Loading");
        mainPlay.loadingImg.SetActive(false);
        mainPlay.engBar = Make("EngBar").AddComponent<GUITexture>();
        mainPlay.susBar = Make("SusBar").AddComponent<GUITexture>();
        mainPlay.TyrBar = Make("TyrBar").AddComponent<GUITexture>();
        mainPlay.FeulBar = Make("FeulBar").AddComponent<GUITexture>();
        mainPlay.leve2UnLock = Make("Level2");
        mainPlay.leve2Lock = Make("Level2Locked");
        play.SendMessage("Start");
    }

    [Fact]
    public void PlayButtonOpensTheLevelPanelWhereLevel1LoadsScene1()
    {
        // A touch at 100, 100 misses the button, so the panel stays shut.
        Touch(play, TouchPhase.Began, 100, 100);
        Assert.False(mainPlay.levelPanel.activeSelf);

        // A touch on the button swaps in the down image, opens the level panel and hides the menu.
        // When the touch ends, the up image returns.
        Touch(play, TouchPhase.Began);
        Assert.Same(textures[1], mainPlay.btn.texture);
        Assert.True(mainPlay.levelPanel.activeSelf);
        Assert.False(playMenu.activeSelf);
        Touch(play, TouchPhase.Ended);
        Assert.Same(textures[0], mainPlay.btn.texture);

        play.SendMessage("BackBtn");
        Assert.False(mainPlay.levelPanel.activeSelf);
        Assert.True(playMenu.activeSelf);

        // A mouse release opens the panel just as a touch does.
        play.SendMessage("OnMouseUp");
        Assert.True(mainPlay.levelPanel.activeSelf);
        play.SendMessage("Level1");
        Assert.False(mainPlay.levelPanel.activeSelf);
        Assert.True(mainPlay.loadingImg.activeSelf);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Level2IsLockedUntilLevel1IsComplete()
    {
        play.SendMessage("Update");
        Assert.True(mainPlay.leve2Lock.activeSelf);
        Assert.False(mainPlay.leve2UnLock.activeSelf);

        // The pref is set and Start is sent again before the next Update; after that, the lock
        // gives way to the open level 2 button.
        PlayerPrefs.SetInt("leve1Complete", 1);
        play.SendMessage("Start");
        play.SendMessage("Update");
        Assert.False(mainPlay.leve2Lock.activeSelf);
        Assert.True(mainPlay.leve2UnLock.activeSelf);
        play.SendMessage("Level2");
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void BarWidthsFollowTheSavedUpgradesFromAtLeastOne()
    {
        PlayerPrefs.SetInt("EngValue", 3);
        PlayerPrefs.SetInt("TyrValue", 5);
        PlayerPrefs.SetInt("FeulValue", -2);
        // The expected widths fit −150 + 150 × level ÷ scale, with levels below 1 raised to 1 and
        // a scale of 5 for the other bars. Engine 3 gives −150 + 90 = −60, tyres 5 give 0, and
        // fuel −2, raised to 1, gives −120.
        mainPlay.updateValues();

        Assert.Equal(-60, mainPlay.engBar.pixelInset.width, 3);
        // A missing key is raised to 1, on the suspension's scale of 10.
        Assert.Equal(-135, mainPlay.susBar.pixelInset.width, 3);
        Assert.Equal(0, mainPlay.TyrBar.pixelInset.width, 3);
        Assert.Equal(-120, mainPlay.FeulBar.pixelInset.width, 3);
    }

    [Fact]
    public void EscapeTogglesTheQuitPanelWhereNoClosesAndYesQuits()
    {
        // Escape shows the quit panel in place of the menu, and a second Escape reverses it.
        Key(play, KeyCode.Escape);
        Assert.True(mainPlay.quitPanel.activeSelf);
        Assert.False(playMenu.activeSelf);
        Key(play, KeyCode.Escape);
        Assert.False(mainPlay.quitPanel.activeSelf);
        Assert.True(playMenu.activeSelf);

        Key(play, KeyCode.Escape);
        play.SendMessage("No");
        Assert.False(mainPlay.quitPanel.activeSelf);
        Assert.True(playMenu.activeSelf);
        Key(play, KeyCode.Escape);
        Assert.True(mainPlay.quitPanel.activeSelf);

        // Application.Quit here only logs a line beginning with "Quitting", which is what this
        // check looks for.
        Assert.Contains("Quitting", Log(() => play.SendMessage("Yes")));
    }
}

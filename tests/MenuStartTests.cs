/*
 * Checks how IsMenuOn.Start sets up the level on three entry paths: a fresh start, a restart, and
 * a return from pause. It also checks how MenuMusic answers Start and StopMusic under the sound
 * flag, and how the More button reacts to touches. The constructor's hummer carries the car, the
 * music script and the audio source. StartedMenu plays that audio before calling Start, so each
 * test can see whether Start stopped it.
 */
using UnityEngine;
using Xunit;

public class MenuStartTests : SceneTest
{
    readonly GameObject hummer;
    readonly PlayerCar_Script car;

    public MenuStartTests()
    {
        hummer = Make("Hummer");
        car = hummer.AddComponent<PlayerCar_Script>();
        hummer.AddComponent<MenuMusic>();
        hummer.AddComponent<AudioSource>();
    }

    IsMenuOn StartedMenu()
    {
        IsMenuOn menu = Make("MenuState").AddComponent<IsMenuOn>();
        menu.menuItems = Make("Menu");
        menu.hud = Make("Hud");
        menu.hummer = hummer;
        menu.bestTimeShow = Make("BestTime").AddComponent<GUIText>();
        hummer.GetComponent<AudioSource>().Play();
        menu.Start();
        return menu;
    }

    [Fact]
    public void LevelStartShowsTheMenuAndBestTimeWithTheCarStopped()
    {
        // 125.7 seconds is 2 minutes and 5 seconds, so the expected text is 02:05, with the
        // fraction dropped.
        PlayerCar_Script.besttime = 125.7f;
        IsMenuOn menu = StartedMenu();
        Assert.Equal("02:05", menu.bestTimeShow.text);
        Assert.True(menu.menuItems.activeSelf);
        Assert.False(menu.hud.activeSelf);
        Assert.False(car.enabled);
        Assert.False(hummer.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void RestartDrivesAtOnceAndReturnFromPauseShowsTheMenu()
    {
        Replay.is_restart = true;
        IsMenuOn menu = StartedMenu();
        Assert.False(menu.menuItems.activeSelf);
        Assert.True(menu.hud.activeSelf);
        Assert.True(car.enabled);
        Assert.True(hummer.GetComponent<AudioSource>().isPlaying);

        // The same hummer is reused, so the pause case starts with the car enabled and the audio
        // playing from the restart case.
        Replay.is_restart = false;
        PauseMenuMenu.is_pause = true;
        menu = StartedMenu();
        Assert.True(menu.menuItems.activeSelf);
        Assert.False(menu.hud.activeSelf);
        Assert.False(car.enabled);
        Assert.False(PauseMenuMenu.is_pause);
    }

    /// <summary>
    /// Builds a More button that uses the given texture pair both as its script's list and as the
    /// starting look of its GUITexture.
    /// </summary>
    More MoreButton(Texture2D[] textures)
    {
        GameObject g = Make("More");
        g.AddComponent<AudioSource>();
        More more = g.AddComponent<More>();
        more.more_tex = textures;
        more.more = Button(g, textures);
        return more;
    }

    [Fact]
    public void MusicStartsAndStopsAndSoundOffSilencesMusicAndClicks()
    {
        hummer.SendMessage("Start");
        Assert.True(hummer.GetComponent<AudioSource>().isPlaying);
        hummer.SendMessage("StopMusic");
        Assert.False(hummer.GetComponent<AudioSource>().isPlaying);

        Sound.is_Sound_On = false;
        hummer.SendMessage("Start");
        Assert.False(hummer.GetComponent<AudioSource>().isPlaying);
        More more = MoreButton(Textures());
        Touch(more.gameObject, TouchPhase.Began);
        Assert.False(more.audio.isPlaying);
    }

    [Fact]
    public void TouchOnMoreOpensTheStorePage()
    {
        Texture2D[] textures = Textures();
        More more = MoreButton(textures);
        // A touch at 100,100 lies outside the 50-pixel button at the corner, so nothing opens; the
        // default point 25,25 lies inside it.
        Assert.DoesNotContain("Opening", Log(() => Touch(more.gameObject, TouchPhase.Began, 100, 100)));
        Assert.Contains("Opening https://play.google.com/store/apps/developer", Log(() => Touch(more.gameObject, TouchPhase.Began)));
        Assert.Same(textures[1], more.more.texture);
        Touch(more.gameObject, TouchPhase.Ended);
        Assert.Same(textures[0], more.more.texture);
    }
}

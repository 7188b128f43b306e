/*
 * Drives MenuBttns tabs the way Unity would, by sending OnMouseUp to a newly built tab. Each test
 * then checks which of the four panels is active and which texture each of the five tab buttons
 * shows. Every tab built by Tab shares the same panels, buttons and image pairs, so later clicks
 * in a test see the state that earlier clicks left.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuBttnsTests : SceneTest
{
    readonly GameObject[] panels;
    readonly GameObject carSelection, store, mymenu;
    readonly GUITexture menubg;
    readonly GUITexture[] tabTextures;
    /// <summary>
    /// One image pair per tab, in the order home, shop, setting, credits, exit; AssertShown expects
    /// index 1 on the selected tab and index 0 on all the others.
    /// </summary>
    readonly Texture2D[][] images = { Textures(), Textures(), Textures(), Textures(), Textures() };

    public MenuBttnsTests()
    {
        panels = new[] { Make("PlayMenu"), Make("ShopMenu"), Make("SettingMenu"), Make("CreditMenu") };
        carSelection = Make("CarSelection");
        store = Make("Store");
        mymenu = Make("Menu");
        menubg = Make("MenuBg").AddComponent<GUITexture>();
        // Button starts each tab button on image 0 of its pair.
        tabTextures = images.Select(i => Button(Make("Tab"), i)).ToArray();
    }

    /// <summary>
    /// Builds a new MenuBttns of the given type on its own object, with an AudioSource beside it,
    /// wired to the shared panels, tab buttons and images.
    /// </summary>
    MenuBttns Tab(Btn type)
    {
        GameObject g = Make(type.ToString());
        g.AddComponent<AudioSource>();
        MenuBttns tab = g.AddComponent<MenuBttns>();
        tab.BtnType = type;
        tab.homeMenu = panels[0];
        tab.ShopMenu = panels[1];
        tab.settingMenu = panels[2];
        tab.CraditMenu = panels[3];
        tab.menubg = menubg;
        tab.homeTexture = tabTextures[0];
        tab.shopTexture = tabTextures[1];
        tab.settingTexture = tabTextures[2];
        tab.carditTexture = tabTextures[3];
        tab.exitTexture = tabTextures[4];
        tab.homeImg = images[0];
        tab.shopImg = images[1];
        tab.settingImg = images[2];
        tab.craditImg = images[3];
        tab.exitImg = images[4];
        tab.carSelectionMenu = carSelection;
        tab.store = store;
        tab.mymenu = mymenu;
        return tab;
    }

    /// <summary>
    /// Only panel tab may be active, and only button tab may show its selected image.
    /// </summary>
    void AssertShown(int tab)
    {
        for (int i = 0; i < 4; i++) Assert.Equal(i == tab, panels[i].activeSelf);
        for (int i = 0; i < 5; i++) Assert.Same(images[i][i == tab ? 1 : 0], tabTextures[i].texture);
    }

    [Fact]
    public void HomeShowsThePlayMenuAndRefreshesItsBars()
    {
        MainPlay mainPlay = Make("play", panels[0]).AddComponent<MainPlay>();
        mainPlay.engBar = Make("EngBar").AddComponent<GUITexture>();
        mainPlay.susBar = Make("SusBar").AddComponent<GUITexture>();
        mainPlay.TyrBar = Make("TyrBar").AddComponent<GUITexture>();
        mainPlay.FeulBar = Make("FeulBar").AddComponent<GUITexture>();
        PlayerPrefs.SetInt("EngValue", 3);
        panels[0].SetActive(false);

        Tab(Btn.Home).gameObject.SendMessage("OnMouseUp");

        AssertShown(0);
        // The third argument compares to three decimal places; -60 is the width this test expects
        // after EngValue 3 was stored.
        Assert.Equal(-60, mainPlay.engBar.pixelInset.width, 3);
        Assert.False(carSelection.activeSelf);
    }

    [Fact]
    public void EachTabShowsItsOwnPanelAndExitOpensTheStore()
    {
        carSelection.SetActive(false);
        store.SetActive(false);
        // Exit hides the menu and its background and shows the store and car selection, while the
        // exit button stays on image 0.
        Tab(Btn.Exit).gameObject.SendMessage("OnMouseUp");
        Assert.True(store.activeSelf);
        Assert.True(carSelection.activeSelf);
        Assert.False(mymenu.activeSelf);
        Assert.False(menubg.enabled);
        Assert.Same(images[4][0], tabTextures[4].texture);

        Tab(Btn.Shop).gameObject.SendMessage("OnMouseUp");
        AssertShown(1);
        Assert.False(carSelection.activeSelf);
        Assert.False(store.activeSelf);
        Assert.True(mymenu.activeSelf);
        Assert.True(menubg.enabled);
        Tab(Btn.Setting).gameObject.SendMessage("OnMouseUp");
        AssertShown(2);
        Tab(Btn.Credits).gameObject.SendMessage("OnMouseUp");
        AssertShown(3);
        Assert.True(MenuBttns.is_credit);

        Tab(Btn.Play).gameObject.SendMessage("OnMouseUp");
        Assert.Equal(1, Application.loadedLevel);
    }
}

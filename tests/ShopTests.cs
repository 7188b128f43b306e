/*
 * Exercises mainMenuController as a shop over six vehicle objects. Next and previous move the
 * shown vehicle, and Update shows only that vehicle and its price text. Select either charges the
 * stored TotalCoins, selects an owned or free vehicle, or reports insufficient credit. Coins and
 * owned cars live in PlayerPrefs, which SceneTest clears, and the constructor sends Start once
 * after wiring every field the controller reads.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ShopTests : SceneTest
{
    readonly mainMenuController shop;
    readonly GameObject[] vehicles;

    public ShopTests()
    {
        shop = Make("Vehicles").AddComponent<mainMenuController>();
        vehicles = Enumerable.Range(0, 6).Select(i => Make("Vehicle" + i)).ToArray();
        shop.redCar = vehicles[0];
        shop.whiteCar = vehicles[1];
        shop.truck = vehicles[2];
        shop.redJeep = vehicles[3];
        shop.blueJeep = vehicles[4];
        shop.militaryJeep = vehicles[5];
        shop.mainMenu = Make("Menu");
        // menu and mainMenu point at the same object, so the activeSelf checks on mainMenu cover
        // both.
        shop.menu = shop.mainMenu;
        shop.starHolder = Make("StarHolder");
        shop.carSelectionMenu = Make("CarSelection");
        shop.mainBG = Make("MenuBg").AddComponent<GUITexture>();
        shop.stage = Make("Stage");
        shop.store = Make("Store");
        shop.cube = Make("Cube");
        shop.insufficient = Make("Insufficient").AddComponent<Text>();
        shop.totalCoinsText = Make("Coins").AddComponent<GUIText>();
        shop.priceText = Make("Price").AddComponent<Text>();
        shop.levelRoot = Make("LevelPanel");
        shop.PlayMenuRoot = Make("PlayMenu");
        shop.gameObject.SendMessage("Start");
    }

    /// <summary>
    /// Sends Update before checking, so the active vehicle and the price text reflect the latest
    /// button presses.
    /// </summary>
    void AssertShown(int vehicle, string price)
    {
        shop.gameObject.SendMessage("Update");
        for (int i = 0; i < 6; i++) Assert.Equal(i == vehicle, vehicles[i].activeSelf);
        Assert.Equal(price, shop.priceText.text);
    }

    [Fact]
    public void AVehicleIsBoughtWithEnoughCoinsOnly()
    {
        PlayerPrefs.SetFloat("TotalCoins", 500);
        shop.carSelectionMenu.SetActive(false);
        shop.storeButtonMethod();
        Assert.True(shop.carSelectionMenu.activeSelf);
        Assert.False(shop.mainMenu.activeSelf);

        shop.nextButtonMethod();
        AssertShown(1, "1000");
        shop.selectButtonMethod();
        Assert.Equal("Insufficient Credit", shop.insufficient.text);
        Assert.Equal(500, PlayerPrefs.GetFloat("TotalCoins"));

        // B raises the shown total from 500 to 1500, so buying vehicle 1 at 1000 leaves 500 in
        // both the prefs and the text.
        Key(shop.gameObject, KeyCode.B);
        Assert.Equal("1500", shop.totalCoinsText.text);
        shop.selectButtonMethod();
        Assert.Equal(500, PlayerPrefs.GetFloat("TotalCoins"));
        Assert.Equal("500", shop.totalCoinsText.text);
        Assert.Equal(1, PlayerPrefs.GetInt("selectCar"));
        Assert.False(shop.carSelectionMenu.activeSelf);
        // After the purchase, vehicle 1 shows SELECT in place of its price, as owned vehicles do.
        AssertShown(1, "SELECT");
    }

    [Fact]
    public void NextAndPreviousStopAtTheEnds()
    {
        // Seven presses go past the last index 5, and seven presses back go past 0, so both ends
        // clamp rather than wrap.
        for (int i = 0; i < 7; i++) shop.nextButtonMethod();
        AssertShown(5, "20000");
        for (int i = 0; i < 7; i++) shop.previousButtonMethod();
        AssertShown(0, "GIFT");
    }

    [Fact]
    public void OwnedAndFreeVehiclesAreSelectedWithoutCharge()
    {
        // This key and value mark vehicle 2 as owned, so it shows SELECT and selecting it charges
        // nothing.
        PlayerPrefs.SetString("Car2", "selectCar2");
        PlayerPrefs.SetFloat("TotalCoins", 6000);
        shop.nextButtonMethod();
        shop.nextButtonMethod();
        AssertShown(2, "SELECT");
        shop.levelRoot.SetActive(true);
        shop.selectButtonMethod();
        Assert.Equal(6000, PlayerPrefs.GetFloat("TotalCoins"));
        Assert.Equal(2, PlayerPrefs.GetInt("selectCar"));
        Assert.Equal("", shop.insufficient.text);
        Assert.False(shop.levelRoot.activeSelf);
        Assert.True(shop.PlayMenuRoot.activeSelf);

        shop.previousButtonMethod();
        shop.previousButtonMethod();
        shop.selectButtonMethod();
        Assert.Equal(0, PlayerPrefs.GetInt("selectCar"));
        Assert.Equal(6000, PlayerPrefs.GetFloat("TotalCoins"));
    }

    [Fact]
    public void EWipesThePrefs()
    {
        PlayerPrefs.SetString("Car1", "selectCar1");
        PlayerPrefs.SetInt("selectCar", 1);
        Key(shop.gameObject, KeyCode.E);
        Assert.Equal("", PlayerPrefs.GetString("Car1"));
        Assert.Equal(0, PlayerPrefs.GetInt("selectCar"));
    }
}

/*
 * Runs the main-menu car store. A static index, counter (0 to 5), picks which of six car models is
 * shown and spun each frame, and whether the price label shows a cost or "SELECT". Coins and
 * ownership are kept in PlayerPrefs: "TotalCoins" is a float balance, "CarN" holds "selectCarN"
 * once car N is bought, and "selectCar" is the chosen index that selectedCar.Start reads back. The
 * next and previous buttons move the index. The select button then either picks an owned car or
 * buys it, and returns to the home menu. Update also has debug keys: B adds 1000 coins and E wipes
 * every saved key.
 */
using UnityEngine;
using UnityEngine.UI;

public class mainMenuController : MonoBehaviour
{
	/// <summary>
	/// Only one of the six car objects is active at a time, chosen by counter; mainMenu, starHolder
	/// and carSelectionMenu are switched between the store view and the home view.
	/// </summary>
	public GameObject redCar, whiteCar, truck, redJeep, blueJeep, militaryJeep, mainMenu, starHolder, coinsBar, carSelectionMenu;
	public GUITexture mainBG;
	public GameObject menu,stage,store,cube;
	public Text insufficient;
	/// <summary>
	/// Cached copy of "TotalCoins", re-read from PlayerPrefs before each use so it never drifts
	/// from the saved value.
	/// </summary>
	public float totalCoins1;
	public GUIText totalCoinsText;
	public Text priceText;
	public GameObject levelRoot;//For MainMenu
	public GameObject PlayMenuRoot;//For MainMenu
	/// <summary>
	/// Degrees per second; it is multiplied by Time.deltaTime so the spin rate does not depend on
	/// frame rate.
	/// </summary>
	int rotationSpeed = 30;
	/// <summary>
	/// Static, so its value is shared by every instance and kept across scene loads in one run; the
	/// store reopens on the last viewed car, and the next and previous buttons keep it within 0 to
	/// 5.
	/// </summary>
	static int counter = 0;

	// Use this for initialization
	void Start ()
	{
		// Stops the device screen from dimming while the menu is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		//------MainMenu-------
		//for Home
		levelRoot.SetActive(false);
		PlayMenuRoot.SetActive(true);
		insufficient.text = string.Empty;//for clearing text
		// A missing key reads as 0, and writing it straight back stores that 0, so "TotalCoins"
		// exists from the first run on.
		totalCoins1 = PlayerPrefs.GetFloat ("TotalCoins");
		PlayerPrefs.SetFloat ("TotalCoins", totalCoins1);
		PlayerPrefs.GetString("Car1");
		PlayerPrefs.GetString("Car2");
		PlayerPrefs.GetString("Car3");
		PlayerPrefs.GetString("Car4");
		PlayerPrefs.GetString("Car5");
 
	}

	void Awake ()
	{
				

	}
	// Update is called once per frame
	void Update ()
	{
		// Sets the FirstTime flag to 1 on every frame this menu is active.
		PlayerPrefs.SetInt ("FirstTime",1);
		// Debug top-up: a balance of 250 becomes 1250, saved and shown at once.
		if (Input.GetKeyDown (KeyCode.B)) {
			totalCoins1 = PlayerPrefs.GetFloat ("TotalCoins");
			totalCoins1 = totalCoins1 + 1000.0f;
			PlayerPrefs.SetFloat ("TotalCoins", totalCoins1);
			totalCoinsText.text = string.Empty + totalCoins1;
		}
		// Deletes every saved key, including coins, bought cars and "selectCar"; the cached
		// totalCoins1 and the labels keep their old values until they are next read.
		if (Input.GetKeyDown (KeyCode.E)) {
			PlayerPrefs.DeleteAll();
		}
	
		// Re-applied every frame, so the view follows counter without the buttons touching the
		// models. Case 0 always shows "GIFT"; every other case shows its price until "CarN" equals
		// "selectCarN".
		switch (counter) {
		case 0:
			priceText.text = "GIFT";
			redCar.SetActive (true);
			whiteCar.SetActive (false);
			truck.SetActive (false);
			redJeep.SetActive (false);
			blueJeep.SetActive (false);
			militaryJeep.SetActive (false);
			break;
		case 1:
			redCar.SetActive (false);
			whiteCar.SetActive (true);
			truck.SetActive (false);
			redJeep.SetActive (false);
			blueJeep.SetActive (false);
			militaryJeep.SetActive (false);
			// On first run GetString returns an empty string for a missing key, so the label reads
			// "1000".
			if(PlayerPrefs.GetString("Car1") != "selectCar1")
			{
			priceText.text = "1000";
			}
			else
			{
			priceText.text = "SELECT";
			}
			break;
		case 2:
			redCar.SetActive (false);
			whiteCar.SetActive (false);
			truck.SetActive (true);
			redJeep.SetActive (false);
			blueJeep.SetActive (false);
			militaryJeep.SetActive (false);
			if(PlayerPrefs.GetString("Car2") != "selectCar2")
			{
			priceText.text = "5000";
			}
			else
			{
			priceText.text = "SELECT";
			}
			break;
		case 3:
			redCar.SetActive (false);
			whiteCar.SetActive (false);
			truck.SetActive (false);
			redJeep.SetActive (true);
			blueJeep.SetActive (false);
			militaryJeep.SetActive (false);
			if(PlayerPrefs.GetString("Car3") != "selectCar3")
			{
			priceText.text = "10000";
			}
			else
			{
			priceText.text = "SELECT";
			}
			
			break;
		case 4:
			redCar.SetActive (false);
			whiteCar.SetActive (false);
			truck.SetActive (false);
			redJeep.SetActive (false);
			blueJeep.SetActive (true);
			militaryJeep.SetActive (false);
			if(PlayerPrefs.GetString("Car4") != "selectCar4")
			{
			priceText.text = "15000";
			}
			else
			{
			priceText.text = "SELECT";
			}
			break;
		case 5:
			redCar.SetActive (false);
			whiteCar.SetActive (false);
			truck.SetActive (false);
			redJeep.SetActive (false);
			blueJeep.SetActive (false);
			militaryJeep.SetActive (true);
			if(PlayerPrefs.GetString("Car5") != "selectCar5")
			{
			priceText.text = "20000";
			}
			else
			{
			priceText.text = "SELECT";
			}
			break;
		}
		// All six models turn, hidden ones as well, so each keeps its angle when it is shown next.
		if (gameObject != null) {
			redCar.transform.Rotate (Vector3.up * rotationSpeed * Time.deltaTime);
			whiteCar.transform.Rotate (Vector3.up * rotationSpeed * Time.deltaTime);
			blueJeep.transform.Rotate (Vector3.up * rotationSpeed * Time.deltaTime);
			redJeep.transform.Rotate (Vector3.up * rotationSpeed * Time.deltaTime);
			militaryJeep.transform.Rotate (Vector3.up * rotationSpeed * Time.deltaTime);
			truck.transform.Rotate (Vector3.up * rotationSpeed * Time.deltaTime);
		}




	}
	/// <summary>
	/// Swaps from the home menu to the store; Update then keeps the model and the price label in
	/// step with counter.
	/// </summary>
	public void storeButtonMethod(){

		carSelectionMenu.SetActive (true);
		mainMenu.SetActive (false);
		starHolder.SetActive (false);

	}
	/// <summary>
	/// Stops at 5 so counter never leaves the cases handled in Update and selectButtonMethod; the
	/// error text is cleared only when the index actually moves.
	/// </summary>
	public void nextButtonMethod ()
	{
		
		if (counter < 5) {
			counter++;
			insufficient.text = string.Empty;
		} 

	}

	public void previousButtonMethod ()
	{

		if (counter > 0) {
			counter--;
			insufficient.text = string.Empty;
		}
	}


	/// <summary>
	/// Acts on the car at counter: an owned car is picked and the home menu restored, an unowned
	/// car is bought if the balance covers its price, and otherwise "Insufficient Credit" is shown.
	/// </summary>
	public void selectButtonMethod ()
	{
		totalCoins1 = PlayerPrefs.GetFloat ("TotalCoins");
		totalCoinsText.text = string.Empty + totalCoins1;
		PlayerPrefs.SetFloat ("TotalCoins", totalCoins1);
		PlayerPrefs.GetInt ("selectCar");
		switch (counter) {
		case 0:

			// True unless the balance has gone negative; car 0 costs nothing.
			if (totalCoins1 >= 0) {
			
				PlayerPrefs.SetInt ("selectCar", 0);//for redCar
			}
			carSelectionMenu.SetActive (false);
			mainMenu.SetActive (true);
			starHolder.SetActive (true);

			//Main Menus
			goToHome();
			mainBG.enabled=true;
			menu.SetActive(true);
			stage.SetActive(true);
			store.SetActive(true);
			cube.SetActive(true);
			break;

		case 1:

			// Already bought: select it and restore the full home view, including the background
			// and the menu objects.
			if (PlayerPrefs.GetString ("Car1") == "selectCar1") {
				PlayerPrefs.SetInt ("selectCar", 1);//for whiteCar
				carSelectionMenu.SetActive (false);
				mainMenu.SetActive (true);
				starHolder.SetActive (true);
				
				//Main Menus
				goToHome();
				mainBG.enabled=true;
				menu.SetActive(true);
				stage.SetActive(true);
				store.SetActive(true);
				cube.SetActive(true);
			}
			// Because the branch above has already set "selectCar" to 1 for an owned car, an owned
			// car is never charged again. Example: with 1200 coins and Car1 unbought, the balance
			// drops to 200, Car1 is saved as bought and selected. This path does not call goToHome
			// or enable mainBG, menu, stage, store or cube.
			if (totalCoins1 >= 1000 && PlayerPrefs.GetInt ("selectCar") != 1) {
				totalCoins1 = PlayerPrefs.GetFloat ("TotalCoins");
				totalCoins1 = totalCoins1 - 1000.0f;
				PlayerPrefs.SetFloat ("TotalCoins", totalCoins1);
				totalCoinsText.text = string.Empty + totalCoins1;
				PlayerPrefs.SetInt ("selectCar", 1);//for whiteCar
				carSelectionMenu.SetActive (false);
				mainMenu.SetActive (true);
				starHolder.SetActive (true);
				PlayerPrefs.SetString("Car1","selectCar1");
			} 
			// After a purchase leaves 200 coins, Car1 is already marked as bought, so no error
			// appears.
			if(totalCoins1< 1000 && PlayerPrefs.GetString("Car1") != "selectCar1")
			{
				insufficient.text = "Insufficient Credit";
			}
			break;

		// Same owned, buy, error pattern as case 1, at a price of 5000.
		case 2:
			if (PlayerPrefs.GetString ("Car2") == "selectCar2") {
				PlayerPrefs.SetInt ("selectCar", 2);//for Truck
				carSelectionMenu.SetActive (false);
				mainMenu.SetActive (true);
				starHolder.SetActive (true);
				
				//Main Menus
				goToHome();
				mainBG.enabled=true;
				menu.SetActive(true);
				stage.SetActive(true);
				store.SetActive(true);
				cube.SetActive(true);
			}
			if (totalCoins1 >= 5000 && PlayerPrefs.GetInt ("selectCar") != 2){
				totalCoins1 = PlayerPrefs.GetFloat ("TotalCoins");
				totalCoins1 = totalCoins1 - 5000.0f;
				PlayerPrefs.SetFloat ("TotalCoins", totalCoins1);
				totalCoinsText.text = string.Empty + totalCoins1;
				PlayerPrefs.SetInt ("selectCar", 2);//for Truck
				carSelectionMenu.SetActive (false);
				mainMenu.SetActive (true);
				starHolder.SetActive (true);
				PlayerPrefs.SetString("Car2","selectCar2");
			} 
			// Tests "selectCar" instead of ownership; both branches above set it to 2, so the
			// error shows only when neither of them ran.
			if(totalCoins1< 5000 && PlayerPrefs.GetInt ("selectCar") != 2)
			{
				insufficient.text = "Insufficient Credit";
			}
			break;
	
		// Same pattern at a price of 10000.
		case 3:
			if (PlayerPrefs.GetString ("Car3") == "selectCar3") {

				PlayerPrefs.SetInt ("selectCar", 3);//for red Jeep
				carSelectionMenu.SetActive (false);
				mainMenu.SetActive (true);
				starHolder.SetActive (true);
				
				//Main Menus
				goToHome();
				mainBG.enabled=true;
				menu.SetActive(true);
				stage.SetActive(true);
				store.SetActive(true);
				cube.SetActive(true);
			}
			if (totalCoins1 >= 10000 && PlayerPrefs.GetInt ("selectCar") != 3){
				totalCoins1 = PlayerPrefs.GetFloat ("TotalCoins");
				totalCoins1 = totalCoins1 - 10000.0f;
				PlayerPrefs.SetFloat ("TotalCoins", totalCoins1);
				totalCoinsText.text = string.Empty + totalCoins1;
				PlayerPrefs.SetInt ("selectCar", 3);//for red Jeep
				carSelectionMenu.SetActive (false);
				mainMenu.SetActive (true);
				starHolder.SetActive (true);
				PlayerPrefs.SetString("Car3","selectCar3");
			}
			if(totalCoins1< 10000 && PlayerPrefs.GetInt ("selectCar") != 3)
			{
				insufficient.text = "Insufficient Credit";
			}
			break;

		// Same pattern at a price of 15000.
		case 4:
			if (PlayerPrefs.GetString ("Car4") == "selectCar4") {
				PlayerPrefs.SetInt ("selectCar", 4);//for blue Jeep
				carSelectionMenu.SetActive (false);
				mainMenu.SetActive (true);
				starHolder.SetActive (true);
				
				//Main Menus
				goToHome();
				mainBG.enabled=true;
				menu.SetActive(true);
				stage.SetActive(true);
				store.SetActive(true);
				cube.SetActive(true);
			}
			if (totalCoins1 >= 15000 && PlayerPrefs.GetInt ("selectCar") != 4){
				totalCoins1 = PlayerPrefs.GetFloat ("TotalCoins");
				totalCoins1 = totalCoins1 - 15000.0f;
				PlayerPrefs.SetFloat ("TotalCoins", totalCoins1);
				totalCoinsText.text = string.Empty + totalCoins1;
				PlayerPrefs.SetInt ("selectCar", 4);//for blue Jeep
				carSelectionMenu.SetActive (false);
				mainMenu.SetActive (true);
				starHolder.SetActive (true);
				PlayerPrefs.SetString("Car4","selectCar4");
			}
			if(totalCoins1< 15000 && PlayerPrefs.GetInt ("selectCar") != 4)
			{
				insufficient.text = "Insufficient Credit";
			}
			break;

		// Same pattern at a price of 20000.
		case 5:
			if (PlayerPrefs.GetString ("Car5") == "selectCar5") {
				PlayerPrefs.SetInt ("selectCar", 5);//for military Jeep
				carSelectionMenu.SetActive (false);
				mainMenu.SetActive (true);
				starHolder.SetActive (true);
				
				//Main Menus
				goToHome();
				mainBG.enabled=true;
				menu.SetActive(true);
				stage.SetActive(true);
				store.SetActive(true);
				cube.SetActive(true);
			}
			if (totalCoins1 >= 20000 && PlayerPrefs.GetInt ("selectCar") != 5){
				totalCoins1 = PlayerPrefs.GetFloat ("TotalCoins");
				totalCoins1 = totalCoins1 - 20000.0f;
				PlayerPrefs.SetFloat ("TotalCoins", totalCoins1);
				totalCoinsText.text = string.Empty + totalCoins1;
				PlayerPrefs.SetInt ("selectCar", 5);//for military Jeep
				carSelectionMenu.SetActive (false);
				mainMenu.SetActive (true);
				starHolder.SetActive (true);
				PlayerPrefs.SetString("Car5","selectCar5");
			}
			if(totalCoins1< 20000 && PlayerPrefs.GetInt ("selectCar") != 5)
			{
				insufficient.text = "Insufficient Credit";
			}
			break;

		}
	}

	//for Home
	void goToHome()
	{
		// Restores the same menu state that Start sets up: level list hidden, play menu shown.
		levelRoot.SetActive(false);
		PlayMenuRoot.SetActive(true);
	}



}

/*
 * Shows the car the player chose in the store. On start it reads "selectCar" from PlayerPrefs and
 * activates the matching one of six car objects, hiding the other five. A missing key reads as 0,
 * so the red car appears before any choice is made.
 */
using UnityEngine;

public class selectedCar : MonoBehaviour
{
	/// <summary>
	/// The index order must match mainMenuController, which writes 0 to 5 in this same order.
	/// </summary>
	public GameObject redCar,whiteCar,truck,redJeep,blueJeep,militaryJeep;


	// Use this for initialization

	void Start ()
	{
		// A value of 3, for example, leaves only redJeep active.
		switch (PlayerPrefs.GetInt ("selectCar")) {
		case 0:
			redCar.SetActive(true);
			whiteCar.SetActive(false);
			truck.SetActive(false);
			redJeep.SetActive(false);
			blueJeep.SetActive(false);
			militaryJeep.SetActive(false);
			break;

		case 1:
			redCar.SetActive(false);
			whiteCar.SetActive(true);
			truck.SetActive(false);
			redJeep.SetActive(false);
			blueJeep.SetActive(false);
			militaryJeep.SetActive(false);
			break;

		case 2:
			redCar.SetActive(false);
			whiteCar.SetActive(false);
			truck.SetActive(true);
			redJeep.SetActive(false);
			blueJeep.SetActive(false);
			militaryJeep.SetActive(false);
			break;

		case 3:
			redCar.SetActive(false);
			whiteCar.SetActive(false);
			truck.SetActive(false);
			redJeep.SetActive(true);
			blueJeep.SetActive(false);
			militaryJeep.SetActive(false);
			break;

		case 4:
			redCar.SetActive(false);
			whiteCar.SetActive(false);
			truck.SetActive(false);
			redJeep.SetActive(false);
			blueJeep.SetActive(true);
			militaryJeep.SetActive(false);
			break;

		case 5:
			redCar.SetActive(false);
			whiteCar.SetActive(false);
			truck.SetActive(false);
			redJeep.SetActive(false);
			blueJeep.SetActive(false);
			militaryJeep.SetActive(true);
			break;
			
		// Any value outside 0 to 5, such as one written by other code, falls back to the red car
		// just as 0 does.
		default:
			redCar.SetActive(true);
			whiteCar.SetActive(false);
			truck.SetActive(false);
			redJeep.SetActive(false);
			blueJeep.SetActive(false);
			militaryJeep.SetActive(false);
			break;
		
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}

/*
 * Toggles the main camera between a SmoothFollow view and a top-down view, placing it 60 units
 * above the player car at the x and z of the my object.
 */
using UnityEngine;

public class test : MonoBehaviour {

	public GameObject playerCar;
	public GameObject my;
	bool isTopView;

	void Start () {
		isTopView = false;
	}
	
	void Update () {
		if(Input.GetKeyDown(KeyCode.LeftShift)) {cameraButtonMethod();}

		if(isTopView){
			Camera.main.transform.position= new Vector3(
				my.transform.position.x, playerCar.transform.position.y+60, my.transform.position.z);
		}

		if(!isTopView) {
			Camera.main.GetComponent<SmoothFollow>().enabled = true;
			Camera.main.fieldOfView = 80;
		}
	}
	
	public void cameraButtonMethod ()
	{
		Camera.main.GetComponent<SmoothFollow>().enabled = false;
		isTopView = !isTopView;
		// This is also set when toggling out of top view, but Update then restores 80 and
		// re-enables SmoothFollow.
		Camera.main.fieldOfView = 15;
	}
}

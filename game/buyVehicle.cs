using UnityEngine;

/// <summary>
/// Every method here has an empty body, so selectCar has no effect until one is written.
/// </summary>
public class buyVehicle : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void selectCar () {
	}
}

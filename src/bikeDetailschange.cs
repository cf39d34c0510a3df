/*
 * Shows only the Bikedetails panel at Cameramovement.currentbike when bikeinfochange is called.
 */
using UnityEngine;

public class bikeDetailschange : MonoBehaviour {

	public GameObject[] Bikedetails;

	void Start () {

	
	}
	
	public void bikeinfochange () {

		foreach(GameObject bike in Bikedetails) {
			bike.SetActive(false);
		}
		Bikedetails[Cameramovement.currentbike].SetActive(true);

}
}

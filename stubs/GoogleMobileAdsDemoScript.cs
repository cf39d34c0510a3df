// Stand-in for the rewarded video ad script on the object tagged "ads": it plays no video, and rewards only with a network.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public void ShowRewardBasedVideo(){
		if(Application.internetReachability == NetworkReachability.NotReachable){
			Debug.Log("Reward based video ad is not ready yet");
		}else{
			Cameramovement.cm.watchedvideo();
		}
	}
}

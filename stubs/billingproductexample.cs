// Stand-in for the in-app billing script on the "inApp" object: there is no store here, so a purchase answers unpaid.
using UnityEngine;

public class billingproductexample : MonoBehaviour {

	public void purchaseunlockallbikes(){
		Debug.Log("purchaseunlockallbikes: not paid, nothing unlocked");
	}
}

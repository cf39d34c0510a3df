/*
 * Bike-selection menu driven by the static currentbike index (0..3). Selection methods set the
 * index and call bikeselected, which rebuilds sprites, price tags and buttons from the
 * "Bike"+index unlock flags, while Update eases the camera toward pos1..pos4 for that index.
 * buyselect starts the game with an owned bike, buys one with TotalCoins, or opens the in-app
 * purchase. watchvideo and watchedvideo unlock a bike through rewarded ads counted in
 * "WatchVideo"+index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Cameramovement : MonoBehaviour {

	public GameObject checkinternet,watchavideo,pricelist,Select,available,bikedetails;
	public GameObject pos1,pos2,pos3,pos4;
	public int speed;
	public AudioSource mmaudiosource;
	public AudioClip buttonclicksound;
public GameObject[] activebikesprite;
public GameObject[] deactivebikesprite;
public GameObject[] costprice;
public int[] bikecost;

	public static int currentbike;
	/// <summary>
	/// Static handle to the most recently started instance.
	/// </summary>
	public static Cameramovement cm;
	// Use this for initialization
	void Start () {
		cm = this;
		// Bike 0 is marked owned on every start, so a free bike always exists.
		PlayerPrefs.SetInt("Bike0",1);
		bikeselected ();
	}
	
	// Update is called once per frame
	void Update () {
		if(currentbike == 0){
			// Frame-rate-scaled easing: with speed 5 and deltaTime 0.02, t = 0.1 moves 10% of the
			// remaining distance each frame. Lerp clamps t above 1, which makes the camera snap.
			transform.position = Vector3.Lerp(transform.position,pos1.transform.position,speed * Time.deltaTime);
		}else if(currentbike == 1){
			transform.position = Vector3.Lerp(transform.position,pos2.transform.position,speed * Time.deltaTime);
		}else if(currentbike == 2){
			transform.position = Vector3.Lerp(transform.position,pos3.transform.position,speed * Time.deltaTime);
		}else if(currentbike == 3){
			transform.position = Vector3.Lerp(transform.position,pos4.transform.position,speed * Time.deltaTime);
}
	}

	public void selectbike1(){
		currentbike = 0;
		bikeselected ();
		playsound();
	}
	public void selectbike2(){
		currentbike = 1;
		bikeselected ();
		playsound();
	}
	public void selectbike3(){
		currentbike = 2;
		bikeselected ();
		playsound();
	}
	public void selectbike4(){
		currentbike = 3;
		bikeselected ();
		playsound();
	}
	/// <summary>
	/// next and previous wrap around the four bikes: 3 goes to 0, and 0 goes back to 3.
	/// </summary>
	public void next(){
		playsound();
		if(currentbike == 3){
			currentbike = 0;
		}else{
			currentbike = currentbike+1;
		}
		bikeselected ();
	}
	public void previous(){
		playsound();
		if(currentbike == 0){
			currentbike = 3;
		}else{
			currentbike = currentbike - 1;
		}
		bikeselected ();
	}
	/// <summary>
	/// Indexes the sprite and price arrays by currentbike, so each needs at least four entries.
	/// Every sprite is reset first, then only the current bike is highlighted at the end.
	/// </summary>
	public void bikeselected(){
		bikedetails.GetComponent<Animator>().Play("Bikedetailsanim");
		pricelist.GetComponent<Animator>().Play("costdisplay_bs");

		foreach (GameObject actives in activebikesprite)
{
    actives.SetActive(false);
}
		foreach (GameObject deactives in deactivebikesprite)
{
    deactives.SetActive(true);
}
		// Owned bikes hide every price and show the available label and Select; locked ones show
		// only their own price and the video button.
		if(PlayerPrefs.GetInt("Bike"+currentbike) == 1){
			foreach (GameObject price in costprice)
{
    price.SetActive(false);
}
			available.SetActive(true);
			watchavideo.SetActive(false);
			Select.SetActive(true);
		}else{
			foreach (GameObject price in costprice)
{
    price.SetActive(false);
}
			costprice[currentbike].SetActive(true);
			available.SetActive(false);
			watchavideo.SetActive(true);
			Select.SetActive(false);
		}
		deactivebikesprite[currentbike].SetActive(false);
		activebikesprite[currentbike].SetActive(true);
		
	}

	public void buyselect(){
		playsound();
		// An owned bike is stored as SelectedBike before the loading scene opens.
		if(PlayerPrefs.GetInt("Bike"+currentbike) == 1){
			PlayerPrefs.SetInt("SelectedBike",currentbike);
			SceneManager.LoadScene("LoadingScene");
		}else if(PlayerPrefs.GetInt("TotalCoins")>=bikecost[currentbike]){
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")-bikecost[currentbike]);
			PlayerPrefs.SetInt("Bike"+currentbike,1);
			bikeselected();
		}else{
			Debug.Log("don't have enough cash");
			// Not enough coins: falls through to the purchase on the object named "inApp".
			GameObject.Find("inApp").GetComponent<billingproductexample>().purchaseunlockallbikes();
		}
	}
	public void Gameplay(){
		SceneManager.LoadScene("LoadingScene");
		playsound();
	}
	public void Backtomainmenu(){
		SceneManager.LoadScene("MainMenu");
		playsound();
	}
	public void watchvideo(){
		// The reachability test only shows or hides the warning; the ad request below runs either
		// way.
		if(Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
		   Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork){
			checkinternet.SetActive(false);
		}else{
			checkinternetenable();
		}
		// PlayerPrefs.GetInt returns 0 for a missing key, so a bike with no stored counter passes
		// this check.
		if(PlayerPrefs.GetInt("WatchVideo"+currentbike)>=0)
		{
			GameObject.FindGameObjectWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().ShowRewardBasedVideo();
		}
	}


	public void watchedvideo(){
		// The counter is the number of extra rewarded videos still owed; e.g. WatchVideo2 = 2
		// needs three calls (2→1, 1→0, then unlock).
		if(PlayerPrefs.GetInt("WatchVideo"+currentbike)<=0){
				PlayerPrefs.SetInt("Bike"+currentbike,1);
			bikeselected();
		}else{
			PlayerPrefs.SetInt("WatchVideo"+currentbike,PlayerPrefs.GetInt("WatchVideo"+currentbike)-1);
		}
	}
	public void checkinternetdisable (){
		checkinternet.SetActive(false);
	}
	public void checkinternetenable (){
		checkinternet.SetActive(true);
		// The warning hides itself after 3 seconds.
		Invoke("checkinternetdisable",3.0f);
	}
	public void playsound(){
		mmaudiosource.clip = buttonclicksound;
		mmaudiosource.Play();
	}
}

/*
 * Spawns a random coin image under Canvas at start and adds 100 stored coins. Each hit by a
 * "Car"-tagged collider picks a clip, bone image and coin image from the counters i, j and k,
 * spawns the images under mobileControls and adds 10 coins. The breakingbones flag allows only one
 * yell and possible slow motion per 0.5 s episode; resetbreakbones then advances i and restores
 * normal time.
 */
using UnityEngine;

public class BonesBreakingScript : MonoBehaviour {

	public bool breakingbones;
	public int i;
	public int selectedclip;
	public int j;
	public int selectedbone;
	public int k;
	public int selectedcoin;
	public GameObject[] boneUI;
	public GameObject[] coinsUI;
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes its upper bound, so this yields 0 or 1.
		selectedcoin  = Random.Range(0,2);
		GameObject imagecoinUI = Instantiate(coinsUI[selectedcoin]);
		PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+100);
		imagecoinUI.transform.parent = GameObject.Find("Canvas").transform;
	}
	
	void OnTriggerEnter (Collider col) {
		if(col.tag == "Car"){
			// i cycles the clip through 0..4 while below 15; e.g. i = 7 gives 2. From 15 on, a
			// random clip 0..3 is used.
			if(i<5){
				selectedclip = i;
			}else if(i>=5&&i<10){
				selectedclip = i-5;
			}else if(i>=10&&i<15){
				selectedclip = i-10;
			}else{
				selectedclip = Random.Range(0,4);
			}

			// j cycles bone images 0..7 for its first 40 hits; e.g. j = 19 gives 3. Later hits
			// pick randomly from 0..6.
			if(j<8){
				selectedbone = j;
			}else if(j>=8&&j<16){
				selectedbone = j-8;
			}else if(j>=16&&j<24){
				selectedbone = j-16;
			}else if(j>=24&&j<32){
				selectedbone = j-24;
			}else if(j>=32&&j<40){
				selectedbone = j-32;
			}else{
				selectedbone = Random.Range(0,7);
			}

			// k cycles coin images 0..2 for 15 hits, then picks randomly from 0 or 1 only.
			if(k<3){
				selectedcoin = k;
			}else if(k>=3&&k<6){
				selectedcoin = k-3;
			}else if(k>=6&&k<9){
				selectedcoin = k-6;
			}else if(k>=9&&k<12){
				selectedcoin = k-9;
			}else if(k>=12&&k<15){
				selectedcoin = k-12;
			}else{
				selectedcoin = Random.Range(0,2);
			}

			GameObject imagecoinUI = Instantiate(coinsUI[selectedcoin]);
			k++;
			imagecoinUI.transform.parent = GameObject.Find("mobileControls").transform;
			PlayerPrefs.SetInt("TotalCoins",PlayerPrefs.GetInt("TotalCoins")+10);
			Debug.Log("selectedbone"+selectedbone+j);
			GameObject imageboneUI = Instantiate(boneUI[selectedbone]);
			j++;
			imageboneUI.transform.parent = GameObject.Find("mobileControls").transform;
			SoundManagerScript.sms.bonebreak(selectedclip);
				if(!breakingbones){
					breakingbones=true;
					SoundManagerScript.sms.yellsound(Random.Range(0,2));
					Debug.Log("boneBreak"+i);
				// Slow motion only on episodes 2, 5, 8 and 12, since i grows once per episode, not
				// per hit.
				if(i==2||i==5||i==8||i==12)
					{Time.timeScale = 0.5f;
				}
					// Invoke uses scaled time, so at half speed this reset arrives after about one
					// real second.
					Invoke("resetbreakbones",0.5f);
				}
		}
	}
	void resetbreakbones(){
		i=i+1;
		breakingbones=false;
		Time.timeScale = 1.0f;
		
	}
}

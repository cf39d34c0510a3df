using UnityEngine;

public class SoundManagerScript : MonoBehaviour {

	public AudioSource bonebreaksource,yellsource;
	public AudioClip[] bonebreakclips;
	public AudioClip[] yellclips;

	public static SoundManagerScript sms;
	// Use this for initialization
	void Start () {
		sms = this;
	}

	public void bonebreak(int i){
		bonebreaksource.clip = bonebreakclips[i];
		bonebreaksource.Play();
	}
	public void yellsound(int i){
		yellsource.clip = yellclips[i];
		yellsource.Play();
	}
}

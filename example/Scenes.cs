// The scenes as the editor would build them, with the objects named and tagged as the scripts look them up.
// The example and the tests both start from them.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Scenes {
	public static GameObject[] Ui(string name, int count) => Enumerable.Range(0, count).Select(i => new GameObject(name + i, typeof(RectTransform))).ToArray();

	public static BonesBreakingScript Ride() {
		SceneManager.LoadScene("Ride");
		new GameObject("Canvas", typeof(RectTransform));
		new GameObject("mobileControls", typeof(RectTransform));
		var sound = new GameObject("SoundManager").AddComponent<SoundManagerScript>();
		sound.bonebreaksource = sound.gameObject.AddComponent<AudioSource>();
		sound.yellsource = sound.gameObject.AddComponent<AudioSource>();
		sound.bonebreakclips = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
		sound.yellclips = new[] { new AudioClip(), new AudioClip() };
		var bones = new GameObject("bone").AddComponent<BonesBreakingScript>();
		bones.coinsUI = Ui("coin", 3);
		bones.boneUI = Ui("bonepopup", 8);
		new GameObject("Car", typeof(BoxCollider)) { tag = "Car" };
		Engine.Frame();
		return bones;
	}

	public static AmplifyColorEffect ColourCamera() {
		SceneManager.LoadScene("Ride");
		var effect = new GameObject("Main Camera").AddComponent<AmplifyColorEffect>();
		effect.UseVolumes = true;
		effect.VolumeCollisionMask = 1 << 8;
		effect.transform.position = new Vector3(5f, 1f, 0f);
		Engine.Frame();
		return effect;
	}

	public static Cameramovement Garage() {
		SceneManager.LoadScene("Garage");
		var menu = new GameObject("Main Camera").AddComponent<Cameramovement>();
		menu.checkinternet = new GameObject("checkinternet", typeof(RectTransform));
		menu.watchavideo = new GameObject("watchavideo", typeof(RectTransform));
		menu.Select = new GameObject("Select", typeof(RectTransform));
		menu.available = new GameObject("available", typeof(RectTransform));
		menu.pricelist = new GameObject("pricelist", typeof(RectTransform), typeof(Animator));
		menu.bikedetails = new GameObject("bikedetails", typeof(RectTransform), typeof(Animator), typeof(bikeDetailschange));
		menu.bikedetails.GetComponent<bikeDetailschange>().Bikedetails = Ui("details", 4);
		var pos = Enumerable.Range(1, 4).Select(b => new GameObject("pos" + b)).ToArray();
		for (int b = 0; b < 4; b++) pos[b].transform.position = new Vector3(10f * b, 2f, -5f);
		(menu.pos1, menu.pos2, menu.pos3, menu.pos4) = (pos[0], pos[1], pos[2], pos[3]);
		menu.speed = 5;
		menu.mmaudiosource = menu.gameObject.AddComponent<AudioSource>();
		menu.buttonclicksound = new AudioClip();
		menu.activebikesprite = Ui("activebike", 4);
		menu.deactivebikesprite = Ui("deactivebike", 4);
		menu.costprice = Ui("cost", 4);
		menu.bikecost = new[] { 0, 100, 500, 1000 };
		new GameObject("inApp").AddComponent<billingproductexample>();
		new GameObject("ads") { tag = "ads" }.AddComponent<GoogleMobileAdsDemoScript>();
		Engine.Frame();
		return menu;
	}
}

using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The stand-in engine keeps its state in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests {
	public ScriptTests() {
		SceneManager.LoadScene("Test");
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1f;
		Cameramovement.currentbike = 0;
	}

	static void Frames(int count) {
		for (int f = 0; f < count; f++) Engine.Frame();
	}

	static int Coins => PlayerPrefs.GetInt("TotalCoins");

	[Fact]
	public void PedalTiltsFourDegreesAFrameUpTo44AndSettlesFlat() {
		var pedal = new GameObject("pedal", typeof(RectTransform)).AddComponent<Accel_Brake_effect>();
		pedal.AnimDown();
		Engine.Frame();
		Assert.Equal(Quaternion.Euler(4f, 0f, 0f), pedal.transform.localRotation);
		Frames(20);
		Assert.Equal(Quaternion.Euler(44f, 0f, 0f), pedal.transform.localRotation);
		pedal.AnimUp();
		Frames(20);
		Assert.Equal(Quaternion.Euler(0f, 0f, 0f), pedal.transform.localRotation);
	}

	[Fact]
	public void VolumeInTheMaskIsEnteredAndLeftThroughTheProxyAndOthersAreIgnored() {
		var effect = Scenes.ColourCamera();
		var proxy = GameObject.Find("AmplifyColorTriggerProxy").GetComponent<SphereCollider>();
		var body = proxy.GetComponent<Rigidbody>();
		Assert.Equal(effect.transform.position, proxy.transform.position);
		Assert.True(proxy.isTrigger && proxy.radius == 0.01f && body.isKinematic && !body.useGravity);
		var volume = new GameObject("volume", typeof(AmplifyColorVolume)) { layer = 8 };
		volume.SendMessage("OnTriggerEnter", proxy);
		Assert.Same(volume.GetComponent<AmplifyColorVolume>(), Assert.Single(effect.volumes));
		volume.SendMessage("OnTriggerExit", proxy);
		volume.layer = 9;
		volume.SendMessage("OnTriggerEnter", proxy);
		volume.layer = 8;
		volume.SendMessage("OnTriggerEnter", new GameObject("rock", typeof(BoxCollider)).GetComponent<BoxCollider>());
		effect.UseVolumes = false;
		volume.SendMessage("OnTriggerEnter", proxy);
		Assert.Empty(effect.volumes);
	}

	[Fact]
	public void Volume2DCountsOnlyThe2DProxy() {
		var effect = Scenes.ColourCamera();
		var proxy = GameObject.Find("AmplifyColorTriggerProxy2D").GetComponent<CircleCollider2D>();
		var body = proxy.GetComponent<Rigidbody2D>();
		Assert.Equal(effect.transform.position, proxy.transform.position);
		Assert.True(proxy.isTrigger && proxy.radius == 0.01f && body.isKinematic && body.gravityScale == 0f);
		var volume = new GameObject("volume2D", typeof(AmplifyColorVolume2D)) { layer = 8 };
		var proxy3D = new GameObject("3D proxy", typeof(AmplifyColorTriggerProxy), typeof(CircleCollider2D));
		proxy3D.GetComponent<AmplifyColorTriggerProxy>().OwnerEffect = effect;
		volume.SendMessage("OnTriggerEnter2D", proxy3D.GetComponent<CircleCollider2D>());
		Assert.Empty(effect.volumes);
		volume.SendMessage("OnTriggerEnter2D", proxy);
		Assert.Same(volume.GetComponent<AmplifyColorVolume2D>(), Assert.Single(effect.volumes));
		volume.SendMessage("OnTriggerExit2D", proxy);
		Assert.Empty(effect.volumes);
	}

	[Fact]
	public void CarHitPaysCoinsShowsPopUpsAndBreaksABone() {
		var bones = Scenes.Ride();
		var spawnPopUp = GameObject.Find($"coin{bones.selectedcoin}(Clone)");
		Assert.Equal(100, Coins);
		Assert.Equal("Canvas", spawnPopUp.transform.parent.gameObject.name);
		spawnPopUp.SetActive(false);
		bones.gameObject.SendMessage("OnTriggerEnter", new GameObject("rock", typeof(BoxCollider)).GetComponent<BoxCollider>());
		Assert.Equal(100, Coins);
		bones.gameObject.SendMessage("OnTriggerEnter", GameObject.Find("Car").GetComponent<BoxCollider>());
		Assert.Equal(110, Coins);
		Assert.Equal("mobileControls", GameObject.Find("coin0(Clone)").transform.parent.gameObject.name);
		Assert.Equal("mobileControls", GameObject.Find("bonepopup0(Clone)").transform.parent.gameObject.name);
		var sound = SoundManagerScript.sms;
		Assert.True(sound.bonebreaksource.isPlaying && sound.yellsource.isPlaying);
		Assert.Same(sound.bonebreakclips[0], sound.bonebreaksource.clip);
	}

	[Fact]
	public void PopUpsCycleOverHits() {
		var bones = Scenes.Ride();
		var car = GameObject.Find("Car").GetComponent<BoxCollider>();
		var shown = Enumerable.Range(0, 9).Select(hit => {
			bones.gameObject.SendMessage("OnTriggerEnter", car);
			return (bones.selectedcoin, bones.selectedbone);
		}).ToArray();
		Assert.Equal(new[] { 0, 1, 2, 0, 1, 2, 0, 1, 2 }, shown.Select(s => s.selectedcoin));
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 0 }, shown.Select(s => s.selectedbone));
	}

	[Fact]
	public void ThirdWindowSlowsTimeUntilItsInvokeAndEachWindowCountsOnce() {
		var bones = Scenes.Ride();
		var car = GameObject.Find("Car").GetComponent<BoxCollider>();
		for (int window = 0; window < 2; window++) {
			bones.gameObject.SendMessage("OnTriggerEnter", car);
			bones.gameObject.SendMessage("OnTriggerEnter", car);
			Assert.Equal(1f, Time.timeScale);
			Frames(40);
		}
		Assert.Equal(2, bones.i);
		bones.gameObject.SendMessage("OnTriggerEnter", car);
		Assert.Equal(0.5f, Time.timeScale);
		Frames(40);
		Assert.Equal(0.5f, Time.timeScale);
		Frames(30);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(3, bones.i);
	}

	[Fact]
	public void GarageWrapsAndShowsTheLockedOrOwnedBike() {
		var menu = Scenes.Garage();
		menu.previous();
		Assert.Equal(3, Cameramovement.currentbike);
		Assert.Equal("Bikedetailsanim", menu.bikedetails.GetComponent<Animator>().stateName);
		Assert.True(menu.costprice[3].activeSelf && menu.watchavideo.activeSelf && !menu.Select.activeSelf && !menu.available.activeSelf);
		Assert.Equal(new[] { false, false, false, true }, menu.activebikesprite.Select(s => s.activeSelf));
		menu.next();
		Assert.Equal(0, Cameramovement.currentbike);
		Assert.True(menu.Select.activeSelf && menu.available.activeSelf && !menu.watchavideo.activeSelf);
		Assert.DoesNotContain(menu.costprice, price => price.activeSelf);
		menu.selectbike3();
		Frames(60);
		Assert.InRange(menu.transform.position.x, 19.5f, 20f);
		var details = menu.bikedetails.GetComponent<bikeDetailschange>();
		details.bikeinfochange();
		Assert.Equal(new[] { false, false, true, false }, details.Bikedetails.Select(d => d.activeSelf));
	}

	[Fact]
	public void BuySpendsCoinsOnlyWhenThereAreEnoughAndSelectsAnOwnedBike() {
		var menu = Scenes.Garage();
		PlayerPrefs.SetInt("TotalCoins", 99);
		menu.selectbike2();
		menu.buyselect();
		Assert.Equal(99, Coins);
		Assert.Equal(0, PlayerPrefs.GetInt("Bike1"));
		PlayerPrefs.SetInt("TotalCoins", 100);
		menu.buyselect();
		Assert.Equal(0, Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("Bike1"));
		Assert.True(menu.Select.activeSelf);
		menu.buyselect();
		Assert.Equal(1, PlayerPrefs.GetInt("SelectedBike"));
		Assert.Equal("LoadingScene", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void VideoWithoutNetworkShowsTheNoticeAndWithNetworkACounterOfTwoTakesThreeRewards() {
		var menu = Scenes.Garage();
		Application.internetReachability = NetworkReachability.NotReachable;
		menu.selectbike2();
		menu.watchvideo();
		Assert.True(menu.checkinternet.activeSelf);
		Frames(170);
		Assert.True(menu.checkinternet.activeSelf);
		Frames(20);
		Assert.False(menu.checkinternet.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Bike1"));
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		PlayerPrefs.SetInt("WatchVideo1", 2);
		menu.watchvideo();
		menu.watchvideo();
		Assert.Equal(0, PlayerPrefs.GetInt("Bike1"));
		menu.watchvideo();
		Assert.Equal(1, PlayerPrefs.GetInt("Bike1"));
		Assert.True(menu.Select.activeSelf && !menu.checkinternet.activeSelf);
	}

	[Fact]
	public void SceneButtonsLoadTheirSceneWithAClick() {
		var menu = Scenes.Garage();
		menu.Gameplay();
		Assert.Equal("LoadingScene", SceneManager.GetActiveScene().name);
		Assert.True(menu.mmaudiosource.isPlaying);
		menu = Scenes.Garage();
		menu.Backtomainmenu();
		Assert.Equal("MainMenu", SceneManager.GetActiveScene().name);
		Assert.True(menu.mmaudiosource.isPlaying);
	}
}

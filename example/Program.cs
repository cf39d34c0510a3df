// Plays the host's part: builds each scene as the editor would, runs frames, sends the trigger contacts that
// physics would send and calls what the UI buttons and animation events call.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

int Shown(GameObject[] objects) => Array.FindIndex(objects, o => o.activeSelf);
void Frames(float seconds) {
	for (float t = 0f; t < seconds; t += 1f / 60f) Engine.Frame();
}

// Ride
var bones = Scenes.Ride();
var sound = SoundManagerScript.sms;
var car = GameObject.Find("Car");
Console.WriteLine($"bone spawned: coins {PlayerPrefs.GetInt("TotalCoins")}, coin pop-up {bones.selectedcoin} under {GameObject.Find($"coin{bones.selectedcoin}(Clone)").transform.parent.gameObject.name}");
for (int hit = 0; hit < 3; hit++) {
	bones.gameObject.SendMessage("OnTriggerEnter", car.GetComponent<BoxCollider>());
	Console.WriteLine($"hit {hit}: coins {PlayerPrefs.GetInt("TotalCoins")}, coin pop-up {bones.selectedcoin} and bone pop-up {bones.selectedbone} under {GameObject.Find($"bonepopup{bones.selectedbone}(Clone)").transform.parent.gameObject.name}, bone-break clip {Array.IndexOf(sound.bonebreakclips, sound.bonebreaksource.clip)}, yell {sound.yellsource.isPlaying}, timeScale {Time.timeScale}");
	Frames(1f);
	Console.WriteLine($"window over: i {bones.i}, timeScale {Time.timeScale}");
}

// Pedals
var pedal = new GameObject("accelerator", typeof(RectTransform)).AddComponent<Accel_Brake_effect>();
float Tilt() => MathF.Asin(pedal.transform.localRotation.x) * 360f / MathF.PI;
pedal.AnimDown();
Frames(0.25f);
Console.WriteLine($"pedal pressed: tilt {Tilt():0}");
pedal.AnimUp();
Frames(0.25f);
Console.WriteLine($"pedal released: tilt {Tilt():0}");

// Colour volumes
var effect = Scenes.ColourCamera();
var proxy = GameObject.Find("AmplifyColorTriggerProxy");
var proxy2D = GameObject.Find("AmplifyColorTriggerProxy2D");
Console.WriteLine($"proxies follow the camera: {proxy.transform.position}, {proxy2D.transform.position}");
var volume = new GameObject("volume", typeof(AmplifyColorVolume)) { layer = 8 };
var volume2D = new GameObject("volume2D", typeof(AmplifyColorVolume2D)) { layer = 8 };
var outside = new GameObject("volume outside the mask", typeof(AmplifyColorVolume)) { layer = 9 };
void Contact(GameObject target, string message, Component collider) {
	target.SendMessage(message, collider);
	Console.WriteLine($"{message} {target.name}: in [{string.Join(", ", effect.volumes.Select(v => v.gameObject.name))}]");
}
Contact(volume, "OnTriggerEnter", proxy.GetComponent<SphereCollider>());
Contact(volume2D, "OnTriggerEnter2D", proxy2D.GetComponent<CircleCollider2D>());
Contact(outside, "OnTriggerEnter", proxy.GetComponent<SphereCollider>());
Contact(volume, "OnTriggerExit", proxy.GetComponent<SphereCollider>());
Contact(volume2D, "OnTriggerExit2D", proxy2D.GetComponent<CircleCollider2D>());

// Garage
var menu = Scenes.Garage();
var details = menu.bikedetails.GetComponent<bikeDetailschange>();
void Show(string step) {
	int bike = Cameramovement.currentbike;
	details.bikeinfochange();
	Console.WriteLine($"{step}: bike {bike} owned {PlayerPrefs.GetInt("Bike" + bike)}, coins {PlayerPrefs.GetInt("TotalCoins")}, price {Shown(menu.costprice)}, watchavideo {menu.watchavideo.activeSelf}, Select {menu.Select.activeSelf}, available {menu.available.activeSelf}, highlighted {Shown(menu.activebikesprite)}, details {Shown(details.Bikedetails)}, click {menu.mmaudiosource.isPlaying}, camera {menu.transform.position}");
}
Show("menu entered");
menu.previous();
Show("previous");
menu.next();
Show("next");
menu.selectbike2();
Frames(1f);
Show("selectbike2, a second later");

// Buy or select
menu.selectbike4();
menu.buyselect();
Show("buy with too few coins");
menu.selectbike2();
menu.buyselect();
Show("buy with enough coins");

// Watch a video
menu.selectbike4();
Application.internetReachability = NetworkReachability.NotReachable;
menu.watchvideo();
Console.WriteLine($"video with no network: notice {menu.checkinternet.activeSelf}");
Frames(3f);
Console.WriteLine($"3 s later: notice {menu.checkinternet.activeSelf}");
Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
menu.watchvideo();
Show("video with network");
menu.buyselect();
Console.WriteLine($"select: SelectedBike {PlayerPrefs.GetInt("SelectedBike")}, scene {SceneManager.GetActiveScene().name}");

// Scenes
Scenes.Garage().Gameplay();
Console.WriteLine($"Gameplay: scene {SceneManager.GetActiveScene().name}");
Scenes.Garage().Backtomainmenu();
Console.WriteLine($"Backtomainmenu: scene {SceneManager.GetActiveScene().name}");

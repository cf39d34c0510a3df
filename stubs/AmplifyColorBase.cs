// Stand-in for the Amplify Color image effect: it renders nothing, and keeps the colour volumes that the camera is in.
using System.Collections.Generic;
using UnityEngine;

public class AmplifyColorBase : MonoBehaviour {
	public bool UseVolumes;
	public int VolumeCollisionMask = ~0;
	public List<AmplifyColorVolumeBase> volumes = new List<AmplifyColorVolumeBase>();

	/// <summary>
	/// The proxies carry [AddComponentMenu("")]: the effect makes them, one for 3D volumes and one for 2D.
	/// </summary>
	void Start() {
		foreach (var type in new[] { typeof(AmplifyColorTriggerProxy), typeof(AmplifyColorTriggerProxy2D) }) {
			var proxy = (AmplifyColorTriggerProxyBase)new GameObject(type.Name).AddComponent(type);
			proxy.Reference = transform;
			proxy.OwnerEffect = this;
		}
	}

	public void EnterVolume(AmplifyColorVolumeBase volume) {
		if (!volumes.Contains(volume)) volumes.Add(volume);
	}

	public void ExitVolume(AmplifyColorVolumeBase volume) {
		volumes.Remove(volume);
	}
}

public class AmplifyColorVolumeBase : MonoBehaviour { }

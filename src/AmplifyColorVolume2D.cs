/*
 * 2D counterpart of the box volume: reports 2D trigger proxies entering or leaving its collider to
 * the proxy's effect, through EnterVolume and ExitVolume.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider2D))]
[AddComponentMenu("Image Effects/Amplify Color Volume 2D")]
public class AmplifyColorVolume2D : AmplifyColorVolumeBase
{
	void OnTriggerEnter2D(Collider2D other)
	{
		AmplifyColorTriggerProxy2D instigator = other.GetComponent<AmplifyColorTriggerProxy2D>();
		// Same filter as the 3D volume: a 2D proxy must be present, volumes enabled, and this
		// layer's bit set in VolumeCollisionMask.
		if (instigator != null && instigator.OwnerEffect.UseVolumes && ((instigator.OwnerEffect.VolumeCollisionMask & (1 << gameObject.layer)) != 0))
			instigator.OwnerEffect.EnterVolume(this);
	}
	
	void OnTriggerExit2D(Collider2D other)
	{
		AmplifyColorTriggerProxy2D instigator = other.GetComponent<AmplifyColorTriggerProxy2D>();
		if (instigator != null && instigator.OwnerEffect.UseVolumes && ((instigator.OwnerEffect.VolumeCollisionMask & (1 << gameObject.layer)) != 0))
			instigator.OwnerEffect.ExitVolume(this);
	}
}

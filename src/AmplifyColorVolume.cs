/*
 * Box trigger volume that reports 3D trigger proxies entering or leaving it to each proxy's owning
 * effect, through EnterVolume and ExitVolume.
 */
using UnityEngine;

[RequireComponent(typeof( BoxCollider ))]
[AddComponentMenu( "Image Effects/Amplify Color Volume" )]
public class AmplifyColorVolume : AmplifyColorVolumeBase 
{
    void OnTriggerEnter(Collider other)
    {
		AmplifyColorTriggerProxy instigator = other.GetComponent<AmplifyColorTriggerProxy>();
		// Acts only on colliders with a 3D proxy, when the effect has volumes enabled and this
		// object's layer bit is in its mask; e.g. layer 3 gives 1 << 3 = 8, so mask 8 matches and
		// mask 4 does not.
		if (instigator != null && instigator.OwnerEffect.UseVolumes && ( ( instigator.OwnerEffect.VolumeCollisionMask & ( 1 << gameObject.layer ) ) != 0 ) )
	        instigator.OwnerEffect.EnterVolume(this);
    }
    
    void OnTriggerExit(Collider other)
    {
		AmplifyColorTriggerProxy instigator = other.GetComponent<AmplifyColorTriggerProxy>();
		if (instigator != null && instigator.OwnerEffect.UseVolumes && ( ( instigator.OwnerEffect.VolumeCollisionMask & ( 1 << gameObject.layer ) ) != 0 ) )
	        instigator.OwnerEffect.ExitVolume(this);
    }
}

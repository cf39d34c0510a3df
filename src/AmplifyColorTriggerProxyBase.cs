/*
 * Shared fields for both proxies: the transform to follow and the effect that volumes notify.
 */
using UnityEngine;

[AddComponentMenu("")]
public class AmplifyColorTriggerProxyBase : MonoBehaviour
{
	public Transform Reference;
	public AmplifyColorBase OwnerEffect;
}

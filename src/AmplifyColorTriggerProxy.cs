/*
 * Keeps a tiny kinematic 3D trigger sphere on Reference's pose every LateUpdate, so
 * AmplifyColorVolume triggers can detect it and notify OwnerEffect.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
[RequireComponent(typeof(SphereCollider))]
[AddComponentMenu("")]
public class AmplifyColorTriggerProxy : AmplifyColorTriggerProxyBase
{
	private SphereCollider sphereCollider;
	private Rigidbody rigidBody;

	void Start()
	{
		sphereCollider = GetComponent<SphereCollider>();
		sphereCollider.radius = 0.01f;
		sphereCollider.isTrigger = true;

		rigidBody = GetComponent<Rigidbody>();
		rigidBody.useGravity = false;
		// Kinematic, so physics never moves it; LateUpdate sets its pose directly.
		rigidBody.isKinematic = true;
	}
	
    void LateUpdate()
    {
        transform.position = Reference.position;
        transform.rotation = Reference.rotation;
    }
}

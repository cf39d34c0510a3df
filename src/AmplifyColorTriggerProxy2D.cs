/*
 * The 2D twin of the 3D proxy: a tiny kinematic trigger circle that follows Reference every
 * LateUpdate, so AmplifyColorVolume2D triggers can detect it and notify OwnerEffect.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
[RequireComponent(typeof(CircleCollider2D))]
[AddComponentMenu("")]
public class AmplifyColorTriggerProxy2D : AmplifyColorTriggerProxyBase
{
	private CircleCollider2D circleCollider;
	private Rigidbody2D rigidBody;
	
	void Start ()
	{
		circleCollider = GetComponent<CircleCollider2D>();
		circleCollider.radius = 0.01f;
		circleCollider.isTrigger = true;
		
		rigidBody = GetComponent<Rigidbody2D>();
		// Zero gravity scale plus kinematic keeps the body still between the LateUpdate position
		// copies.
		rigidBody.gravityScale = 0.0f;
		rigidBody.isKinematic = true;
	}

    void LateUpdate()
    {
        transform.position = Reference.position;
        transform.rotation = Reference.rotation;
    }

}

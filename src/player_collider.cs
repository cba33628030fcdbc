/*
 * When the character controller hits a non-kinematic rigidbody, sets that body's velocity to the
 * horizontal part of the move direction times pushPower.
 */
using UnityEngine;

[System.Serializable]
public class player_collider : MonoBehaviour {
	public float pushPower;
	public player_collider() {
		pushPower = 2f;
	}

	public virtual void OnControllerColliderHit ( ControllerColliderHit hit) {
		if (null == hit.collider.attachedRigidbody || hit.collider.attachedRigidbody.isKinematic) {
			return;
		}
		// Skipped when moveDirection.y is below -0.3, such as for a move of (0, -1, 0).
		if (!(hit.moveDirection.y < -0.3f)) {
			hit.collider.attachedRigidbody.velocity = new Vector3(hit.moveDirection.x, 0, hit.moveDirection.z) * pushPower;
		}
	}
}

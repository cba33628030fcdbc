/*
 * Plays the Grindstone_turn animation on the Grindstone object and the Sound clip through this
 * object's AudioSource when a collider tagged Player enters this trigger, and stops both when it
 * leaves.
 */
using UnityEngine;

[System.Serializable]
public class Blacksmith_grindstone : MonoBehaviour {
	public GameObject Grindstone;
	public AudioClip Sound;

	/// <summary>
	/// Needs an Animation component on Grindstone and an AudioSource on this object, otherwise
	/// these calls throw.
	/// </summary>
	public virtual void OnTriggerEnter ( Collider theCollider) {
		if (theCollider.tag == ("Player")) {
			((Animation)Grindstone.GetComponent(typeof(Animation))).Play("Grindstone_turn");
			((AudioSource)GetComponent(typeof(AudioSource))).clip = Sound;
			((AudioSource)GetComponent(typeof(AudioSource))).Play();
		}
	}

	public virtual void OnTriggerExit ( Collider theCollider) {
		if (theCollider.tag == ("Player")) {
			((Animation)Grindstone.GetComponent(typeof(Animation))).Stop("Grindstone_turn");
			((AudioSource)GetComponent(typeof(AudioSource))).clip = Sound;
			((AudioSource)GetComponent(typeof(AudioSource))).Stop();
		}
	}
}

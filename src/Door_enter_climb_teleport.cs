/*
 * Shows an "[E] Climb" prompt while a Player-tagged collider is inside this trigger. Pressing E
 * there moves the player to the object named Spawn_Point_0 followed by N, or to the origin if none
 * is found. It then plays Sound through this object's AudioSource. No scene is loaded, so the move
 * stays within the current scene.
 */
using UnityEngine;

[System.Serializable]
public class Door_enter_climb_teleport : MonoBehaviour {
	public bool InFrontOfTheDoor;
	public GameObject MyPlayer;
	public int N;
	public AudioClip Sound;
	private bool drawGUI;
	public GUIStyle style;
	public Door_enter_climb_teleport() {
		N = 1;
	}

	public virtual void Start () {
		// Overwrites MyPlayer with the first object tagged Player.
		MyPlayer = GameObject.FindWithTag("Player");
	}

	public virtual void Update () {
		if (Input.GetKeyDown (KeyCode.E) && InFrontOfTheDoor) {
			// N = 1 gives Spawn_Point_01 and N = 3 gives Spawn_Point_03.
			if (GameObject.Find(("Spawn_Point_0" + N))) {
				MyPlayer.transform.position = GameObject.Find(("Spawn_Point_0" + N)).transform.position;
			}
			else {
				MyPlayer.transform.position = new Vector3(0, 0, 0);
			}
			((AudioSource)GetComponent(typeof(AudioSource))).clip = Sound;
			((AudioSource)GetComponent(typeof(AudioSource))).Play();
		}
	}

	public virtual void OnTriggerEnter ( Collider theCollider) {
		if (theCollider.tag == ("Player")) {
			InFrontOfTheDoor = true;
			drawGUI = true;
		}
	}

	public virtual void OnTriggerExit ( Collider theCollider) {
		if (theCollider.tag == ("Player")) {
			InFrontOfTheDoor = false;
			drawGUI = false;
		}
	}

	public virtual void OnGUI () {
		if (drawGUI) {
			GUI.Label(new Rect(Screen.width / 2.3f, Screen.height / 2.2f, 1024, 768), "[E] Climb", style);
		}
	}
}

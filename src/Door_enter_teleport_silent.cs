/*
 * Shows an "[E] Enter" prompt while a Player-tagged collider is inside this trigger. Pressing E
 * there moves the player to the object named Spawn_Point_0 followed by N, or to the origin if none
 * is found. No sound plays and no scene loads.
 */
using UnityEngine;

[System.Serializable]
public class Door_enter_teleport_silent : MonoBehaviour {
	public bool InFrontOfTheDoor;
	public GameObject MyPlayer;
	public int N;
	private bool drawGUI;
	public GUIStyle style;
	public Door_enter_teleport_silent() {
		N = 1;
	}

	public virtual void Start () {
		// Overwrites MyPlayer with the first object tagged Player.
		MyPlayer = GameObject.FindWithTag("Player");
	}

	public virtual void Update () {
		if (Input.GetKeyDown (KeyCode.E) && InFrontOfTheDoor) {
			// N = 2 looks up Spawn_Point_02.
			if (GameObject.Find(("Spawn_Point_0" + N))) {
				MyPlayer.transform.position = GameObject.Find(("Spawn_Point_0" + N)).transform.position;
			}
			else {
				MyPlayer.transform.position = new Vector3(0, 0, 0);
			}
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
			GUI.Label(new Rect(Screen.width / 2.3f, Screen.height / 2.2f, 1024, 768), "[E] Enter", style);
		}
	}
}

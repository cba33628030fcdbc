/*
 * Shows an "[E] Enter" prompt while a Player-tagged collider is inside this trigger. Pressing E
 * there moves the player to the object named Spawn_Point_0 followed by N, or to the origin when no
 * such object exists. It then turns on the full-screen loadscreen texture and loads the scene
 * named myLevel. The trigger callbacks set and clear InFrontOfTheDoor and drawGUI together; Update
 * reads the first and OnGUI the second.
 */
using UnityEngine;

[System.Serializable]
public class Door_enter : MonoBehaviour {
	public bool InFrontOfTheDoor;
	public GameObject MyPlayer;
	public int N;
	private bool drawGUI;
	private bool drawGUIloading;
	public Texture loadscreen;
	public string myLevel;
	public GUIStyle style;
	public Door_enter() {
		N = 1;
	}

	public virtual void Start () {
		// Replaces any player assigned in the inspector with the first object tagged Player.
		MyPlayer = GameObject.FindWithTag("Player");
	}

	public virtual void Update () {
		if (Input.GetKeyDown (KeyCode.E) && InFrontOfTheDoor) {
			// N is appended as text, so N = 1 looks up Spawn_Point_01 and N = 12 looks up
			// Spawn_Point_012.
			if (GameObject.Find(("Spawn_Point_0" + N))) {
				MyPlayer.transform.position = GameObject.Find(("Spawn_Point_0" + N)).transform.position;
			}
			else {
				MyPlayer.transform.position = new Vector3(0, 0, 0);
			}
			drawGUIloading = true;
			Application.LoadLevel(myLevel);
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
		if (drawGUIloading) {
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), loadscreen);
		}
	}
}

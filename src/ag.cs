using UnityEngine;

[System.Serializable]
public class ag : MonoBehaviour {
	public virtual void Start() {
		Cursor.visible = false;
	}

	public virtual void Update() {
		// Holding Tab unlocks and shows the cursor. Releasing it locks and hides it.
		if (Input.GetKey (KeyCode.Tab)) {
			Screen.lockCursor = false;
			Cursor.visible = true;
		} else {
			Screen.lockCursor = true;
			Cursor.visible = false;
		}
	}
}

using UnityEngine;

[System.Serializable]
public class ag : MonoBehaviour {
	public ag() {
	}
	public virtual void Start() {
		Cursor.visible = false;
	}

	public virtual void Update() {
		// Holding Tab unlocks and hides the cursor. Releasing it locks and shows it.
		if (Input.GetKey (KeyCode.Tab)) {
			Screen.lockCursor = false;
			Cursor.visible = false;
		} else {
			Screen.lockCursor = true;
			Cursor.visible = true;
		}
	}
	
	public virtual void Main () {
	}
}

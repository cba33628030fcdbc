/*
 * Covers the whole screen with the riddle texture while a Player-tagged collider stays in this
 * trigger, and hides it once that collider leaves.
 */
using UnityEngine;

[System.Serializable]
public class GUIAppear : MonoBehaviour {
	private bool guiShow;
	public Texture riddle;

	public virtual void OnTriggerStay ( Collider Col) {
		if (Col.tag == ("Player")) {
			guiShow = true;
		}
	}

	public virtual void OnTriggerExit ( Collider Col) {
		if (Col.tag == ("Player")) {
			guiShow = false;
		}
	}

	public virtual void OnGUI () {
		if (guiShow) {
			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), riddle);
		}
	}
}

/*
 * Keeps this object alive across scene loads through DontDestroyOnLoad.
 */
using UnityEngine;

[System.Serializable]
public class PlayerloadLevel : MonoBehaviour {
	public virtual void Awake() {
		DontDestroyOnLoad(gameObject);
	}
}

using UnityEngine;

[System.Serializable]
public class PlayerloadLevel : MonoBehaviour {
	public PlayerloadLevel() {
	}
	/// <summary>
	/// Keeps this object alive through scene loads, such as those started by doors.
	/// </summary>
	public virtual void Awake() {
		DontDestroyOnLoad(gameObject);
	}
	
	public virtual void Main () {
	}
}

/*
 * Moves this object to spawnPosition once, when Start runs.
 */
using UnityEngine;

[System.Serializable]
public class Player_position_01 : MonoBehaviour {
	public Vector3 spawnPosition;

	public virtual void Start () {
		transform.position = spawnPosition;
	}
}

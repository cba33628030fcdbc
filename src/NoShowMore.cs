/*
 * Empty component; Start and Update do nothing.
 */
using UnityEngine;

[System.Serializable]
public class NoShowMore : MonoBehaviour {

	public virtual void Start () {
	}

	public virtual void Update () {
	}
}

/*
 * Empty component; Start does nothing.
 */
using UnityEngine;

[System.Serializable]
public class Interac : MonoBehaviour {

	public virtual void Start () {
	}
}

/*
 * This component has only an empty Start and adds no behaviour to its object.
 */
using UnityEngine;

[System.Serializable]
public class Nouso : MonoBehaviour {
	public virtual void Start () {
	}
}

using UnityEngine;

[System.Serializable]
public class Nouso : MonoBehaviour {
public Nouso (){}
	public virtual void Start () {
	}
}

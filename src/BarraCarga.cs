using UnityEngine;

/// <summary>
/// This script has no behaviour.
/// </summary>
public class BarraCarga : MonoBehaviour {

	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	
	}
}

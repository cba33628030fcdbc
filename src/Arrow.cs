using UnityEngine;

public class Arrow : MonoBehaviour {
	
	public float Vel;
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// Moves forward along the local z axis at Vel units per second, whatever the frame rate.
		transform.Translate(0,0,Vel * Time.deltaTime);
	}
}

using UnityEngine;

public class Rotar : MonoBehaviour {
	// Use this for initialization
	public void Start () {
		// Only the y component of the quaternion is overwritten, so the result is not a normalized
		// rotation unless x, z and w already fit.
		Quaternion rotation = transform.rotation;
		rotation.y = -0.414f;
		transform.rotation = rotation;
	}
	
	// Update is called once per frame
	public void Update () {
	}
}

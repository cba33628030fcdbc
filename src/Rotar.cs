using UnityEngine;

public class Rotar : MonoBehaviour {
	// Use this for initialization
	public void Start () {
		// Only the y component of the quaternion is overwritten, so the result is not a normalized
		// rotation unless x, z and w already fit.
		float yyy = -0.414f ;
		Quaternion xx = transform.rotation;
		xx.y = yyy;
		transform.rotation = xx;
	}
	
	// Update is called once per frame
	public void Update () {
	}
}

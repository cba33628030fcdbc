/*
 * Each frame, turns this object to face the CAMVision object, keeping only its turn about the
 * vertical axis.
 */
using UnityEngine;

[System.Serializable]
public class LookAt : MonoBehaviour {
private GameObject CAM;
	public virtual void Start () {
		CAM = GameObject.Find("CAMVision");
		if(gameObject.name =="BarraEnergia")
		gameObject.layer = 1;
	}
	
	public virtual void Update () {
		transform.LookAt(CAM.transform);
		Quaternion rotation = transform.rotation;
		// Zeroing the x and z quaternion parts removes tilt.
		rotation.x = 0f;
		transform.rotation = rotation;
		rotation = transform.rotation;
		rotation.z = 0f;
		transform.rotation = rotation;
	}
}

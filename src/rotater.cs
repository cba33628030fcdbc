/*
 * Spins this object in place around world axes, with angles in degrees per second. With manual
 * off, it turns about X by ySpeed, about Y by xSpeed and about Z by zSpeed. With manual on, the
 * Horizontal axis scales xSpeed about Y and the Vertical axis scales ySpeed about X.
 */
using UnityEngine;

[System.Serializable]
public class rotater : MonoBehaviour {
	public float xSpeed;
	public float ySpeed;
	public float zSpeed;
	public bool manual;
	public rotater() {
		xSpeed = 1;
		ySpeed = 1;
		zSpeed = 1;
	}

	public virtual void Update () {
		if (!manual) {
			// ySpeed drives the X axis and xSpeed the Y axis, the same mapping as the manual
			// branch.
			transform.RotateAround(transform.position, Vector3.right, ySpeed * Time.deltaTime);
			transform.RotateAround(transform.position, Vector3.up, xSpeed * Time.deltaTime);
			transform.RotateAround(transform.position, Vector3.forward, zSpeed * Time.deltaTime);
		} else {
		if (Input.GetAxis("Horizontal") != 0)
			transform.RotateAround(transform.position, Vector3.up, Input.GetAxis ("Horizontal") * xSpeed * Time.deltaTime);
		if (Input.GetAxis("Vertical") != 0)
			transform.RotateAround(transform.position, Vector3.right, Input.GetAxis ("Vertical") * ySpeed * Time.deltaTime);
		}
	}
}

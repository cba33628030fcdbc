/*
 * Drives the BOLA transform with stick STICK_STICK of ctrl while INICIO.CIUDADELA is false. In
 * each frame the stick is pressed, BOLA is first clamped to x in [-148, 174] and z in [-17, 278],
 * then translated in its local space by the stick vector.
 */
using UnityEngine;

[System.Serializable]
public class Moves : MonoBehaviour {
	public Transform BOLA;
	private float vel;
	public TouchController ctrl;
	[System.NonSerialized]
	public static int STICK_STICK;
	public bool STOP;
	public float dis;
	public Moves() {
		// Negative, so the translation runs against the stick direction.
		vel = -100;
	}

	public virtual void Update () {
		if (INICIO.CIUDADELA) {
			return;
		}
		if (ctrl != null) {
			TouchStick stick = ctrl.GetStick(STICK_STICK);
			if (stick.Pressed()) {
				Vector2 vec = stick.GetVec();
				float tilt = stick.GetTilt();
				float angle = stick.GetAngle();
				TouchStick.StickDir digiAngle = stick.GetDigitalDir(true);
				Vector3 vec3 = stick.GetVec3d(false, 0f);
				// Clamping runs before the move, so BOLA can end a frame up to one step outside
				// these bounds.
				if (!(BOLA.transform.position.x >= -148)) {
					Vector3 position = BOLA.transform.position;
					position.x = -148;
					BOLA.transform.position = position;
				}
				if (!(BOLA.transform.position.z >= -17)) {
					Vector3 position = BOLA.transform.position;
					position.z = -17;
					BOLA.transform.position = position;
				}
				if (!(BOLA.transform.position.x <= 174)) {
					Vector3 position = BOLA.transform.position;
					position.x = 174;
					BOLA.transform.position = position;
				}
				if (!(BOLA.transform.position.z <= 278)) {
					Vector3 position = BOLA.transform.position;
					position.z = 278;
					BOLA.transform.position = position;
				}
				// x moves at half the rate of z, and both slow as INICIO.X1 grows. With X1 = 1,
				// stick (1, 0) and deltaTime 0.02, x changes by 1 * -100 / 2 * 0.02 / 2 = -0.5.
				BOLA.transform.Translate(vec.x * vel / 2 * Time.deltaTime / (INICIO.X1 + 1), 0, vec.y * vel * Time.deltaTime / (INICIO.X1 + 1));
			}
		}
	}
}

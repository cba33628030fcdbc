using UnityEngine;

/// <summary>
/// Moves BOLA with the touch stick. BOLA is kept within x -148..174 and z -17..278.
/// </summary>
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
		vel = -100;
	}

	public virtual void Update () {
		// There is no movement while INICIO.CIUDADELA is true.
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
				int X;
				Vector3 tempZ;
				// Clamping happens before Translate, so one frame's move can overshoot. It is
				// pulled back on the next pressed frame.
				if (!(BOLA.transform.position.x >= -148)) {
					X = -148;
					tempZ = BOLA.transform.position;
					tempZ.x = X;
					BOLA.transform.position = tempZ;
				}
				int F;
				Vector3 tempZ0;
				if (!(BOLA.transform.position.z >= -17)) {
					F = -17;
					tempZ0 = BOLA.transform.position;
					tempZ0.z = F;
					BOLA.transform.position = tempZ0;
				}
				int C;
				Vector3 tempZ1;
				if (!(BOLA.transform.position.x <= 174)) {
					C = 174;
					tempZ1 = BOLA.transform.position;
					tempZ1.x = C;
					BOLA.transform.position = tempZ1;
				}
				int V;
				Vector3 tempZ2;
				if (!(BOLA.transform.position.z <= 278)) {
					V = 278;
					tempZ2 = BOLA.transform.position;
					tempZ2.z = V;
					BOLA.transform.position = tempZ2;
				}
				// vel is negative, so the motion is opposite to the stick, and x moves at half
				// speed. With vec.x=1, X1=0 and dt=0.02, the x step is -1. X1=1 halves that.
				BOLA.transform.Translate(vec.x * vel / 2 * Time.deltaTime / (INICIO.X1 + 1), 0, vec.y * vel * Time.deltaTime / (INICIO.X1 + 1));
			}
		}
	}
	
	public virtual void Main () {
	}
}

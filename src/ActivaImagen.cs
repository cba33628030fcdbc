using UnityEngine;

public class ActivaImagen : MonoBehaviour {
	public GameObject a;
	
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// The image shows while any of selections 2, 3 or 4 is active.
		bool xx = true;
		if (INICIO.SelecUnity2 == xx ||INICIO.SelecUnity3 == xx || INICIO.SelecUnity4 == xx)
			a.SetActive (true);
		else
			a.SetActive (false);
	}	
}

using UnityEngine;

public class ActivaImagen : MonoBehaviour {
	public GameObject a;
	
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// The image shows while any of selections 2, 3 or 4 is active.
		if (INICIO.SelecUnity2 ||INICIO.SelecUnity3 || INICIO.SelecUnity4)
			a.SetActive (true);
		else
			a.SetActive (false);
	}	
}

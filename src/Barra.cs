/*
 * Drives a loading bar. Start clears INICIO.async and zeroes the bar width. Once async is set,
 * each frame the x scale follows its progress, and Fondos stays shown until progress reaches 0.99.
 */
using UnityEngine;

public class Barra : MonoBehaviour {
	public GameObject Fondos;
	public GameObject Cam;
	// Use this for initialization
	public void Start () {
		INICIO.async = null;		
		Vector3 scale = transform.localScale;
		scale.x = 0;
		transform.localScale = scale;
	}
	
	// Update is called once per frame
	public void  Update () {
		if (!object.ReferenceEquals(INICIO.async,null)) {		
			if (INICIO.async.progress < 0.99f) {	 
				Fondos.SetActive (true);
			}
			else {		
				Fondos.SetActive (false);				
			}			
			Vector3 scale = transform.localScale;
			scale.x = INICIO.async.progress;
			transform.localScale = scale;			
		}
	}
}

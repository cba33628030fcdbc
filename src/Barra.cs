using UnityEngine;

public class Barra : MonoBehaviour {
	public GameObject Fondos;
	public GameObject Cam;
	// Use this for initialization
	public void Start () {
		// Clears the load operation left from a previous scene so the bar starts empty.
		INICIO.async = null;		
		int x =0;
		Vector3 rotx = transform.localScale;
		float 	xxx ;	
		rotx.x = xxx =  x;
		transform.localScale = rotx;
	}
	
	// Update is called once per frame
	public void  Update () {
		if (!object.ReferenceEquals(INICIO.async,null)) {		
			// The background stays up until loading reaches 0.99, because async progress may stop
			// just short of 1.
			if (INICIO.async.progress < 0.99f) {	 
				Fondos.SetActive (true);
			}
			else {		
				Fondos.SetActive (false);				
			}			
			// The bar width follows load progress directly, from 0 to 1.
			float xxss =  INICIO.async.progress;
			Vector3 xx = transform.localScale;
			float gg;
			xx.x = gg = xxss;
			transform.localScale = xx;			
		}
	}
}

using UnityEngine;

public class Barreo : MonoBehaviour {


	// Use this for initialization
	public void Start () {
		// Starts at zero width and null progress, so the fill shows nothing until a load begins.
		INICIO.async = null;		
		int x =0;
		Vector3 rotx = transform.localScale;
		float 	xxx ;	
		rotx.x = xxx =  x;
		transform.localScale = rotx;
	}
	
	// Update is called once per frame
	public void  Update () {
		// Same fill as Barra, without toggling a background.
		if (!object.ReferenceEquals(INICIO.async,null)) {		
			float xxss =  INICIO.async.progress;
			Vector3 xx = transform.localScale;
			float gg;
			xx.x = gg = xxss;
			transform.localScale = xx;			
		}
	}
}

using UnityEngine;

public class Barreo : MonoBehaviour {


	// Use this for initialization
	public void Start () {
		// Starts at zero width and null progress, so the fill shows nothing until a load begins.
		INICIO.async = null;		
		Vector3 scale = transform.localScale;
		scale.x = 0;
		transform.localScale = scale;
	}
	
	// Update is called once per frame
	public void  Update () {
		// Same fill as Barra, without toggling a background.
		if (!object.ReferenceEquals(INICIO.async,null)) {		
			Vector3 scale = transform.localScale;
			scale.x = INICIO.async.progress;
			transform.localScale = scale;			
		}
	}
}

using UnityEngine;

public class Alinea : MonoBehaviour {
	public GameObject OBJ;
	public float s;
	
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {		
		    ((LineRenderer)GetComponent(typeof(LineRenderer))).SetPosition (0,transform.localPosition /s);		
		    ((LineRenderer)GetComponent(typeof(LineRenderer))).SetPosition (1,OBJ.transform.localPosition /s);	
	}
}

using UnityEngine;

public class Abandonar2 : MonoBehaviour {
	public GameObject a;
	
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// Rechecked every frame, so the button appears or disappears as soon as NIVEL changes.
		if (INICIO.NIVEL > 0)//Si NO eres NIVEL 0
			a.SetActive (true);//Muestra el boton
		else
			a.SetActive (false);//Oculta el boton
	}	
}

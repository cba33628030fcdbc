using UnityEngine;

public class Barraca : MonoBehaviour {
	private int Precio;
	
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
		// Integer division: the warehouse price is storage over 3, rounded down, e.g. 65 gives 21.
		Precio = INICIO.AlmacenGeneral / 3;
		
		if (name == "PreciosBarraca")	
			((UnityEngine.UI.Text)GetComponent(typeof(UnityEngine.UI.Text))).text = (INICIO.Population * 27 )+string.Empty;
		if (name == "PreciosAlmacen")	
			((UnityEngine.UI.Text)GetComponent(typeof(UnityEngine.UI.Text))).text = Precio+string.Empty;
	}
}

using UnityEngine;

public class Salvado : MonoBehaviour {

public GameObject Save;

	void Start () {
	}
	
	void Update () {
		
		//NOTAS ZONA SALVADO
	    // Marker is visible exactly while INIs.Nuevo is true.
	    if (INIs.Nuevo)
            Save.SetActive(true);
		else Save.SetActive(false);	

	}
}

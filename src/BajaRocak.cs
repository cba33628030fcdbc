using UnityEngine;
using System.Collections;

public class BajaRocak : MonoBehaviour {
	bool Esperando;
	float Alto;
	
	float Baja;

	public void Start () {
		Alto = 5;
	}

	public void Update () {
	
	}
	
	/// <summary>
	/// This only lowers Baja when it is not already waiting; Esperando stops calls that overlap.
	/// </summary>
	public IEnumerator Sube() {		
		if (Esperando == false) {		
			Esperando = true;					
			yield return new WaitForSeconds (0.01f);				
			Esperando =false;	
			Baja -= 1;
		}
	}
}

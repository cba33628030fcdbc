using UnityEngine;
using System.Collections;

public class BajaRocak : MonoBehaviour {
	bool d;
	float Alto;
	
	float Baja;

	public void Start () {
		Alto = 5;
	}

	public void Update () {
	
	}
	
	/// <summary>
	/// This only lowers Baja when it is not already waiting; d stops calls that overlap.
	/// </summary>
	public IEnumerator Sube() {		
		if (d == false) {		
			d = true;					
			yield return new WaitForSeconds (0.01f);				
			d =false;	
			Baja -= 1;
		}
	}
}

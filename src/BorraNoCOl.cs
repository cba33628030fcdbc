/*
 * Deletes a spawned object unless it touches Isla within 0.1 s. Touching Player or Finish deletes
 * it at once, while touching Isla keeps it and removes its Rigidbody.
 */
using UnityEngine;
using System.Collections;

public class BorraNoCOl : MonoBehaviour {

	public bool Toc;
	
	public IEnumerator Start () {
		yield return new WaitForSeconds (0.1f);
		if (Toc == false) {
			Destroy(gameObject);
		}
	}	
	
	public void Update () {}
	
	public void OnTriggerEnter(Collider a) {
		
		if (a.tag == "Player" || a.tag == "Finish") {
			Destroy(gameObject);
		}		
		if (a.name == "Isla"){
			Toc = true;		
			Destroy (GetComponent(typeof(Rigidbody)));
		}
	}
}

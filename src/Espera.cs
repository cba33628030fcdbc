/*
 * Shows Cone briefly on start, then after a tenth of a second hides it and reveals Lista.
 */
using UnityEngine;
using System.Collections;

public class Espera : MonoBehaviour {

	public GameObject Cone;
	public GameObject Lista;

	IEnumerator Start () {
	Cone.SetActive(true);
	
	yield return new WaitForSeconds(0.1f);
	Cone.SetActive(false);
	Lista.SetActive(true);
	}
	
	void Update () {
	
	}
}

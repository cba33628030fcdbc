/*
 * Each frame this shows or hides entries of fo from INICIO counters and flags. fo[7] hides while
 * Recluta is set or Play1 is 0, and fo[5] follows whether CentroUrbano is set. fo[0] shows when
 * any of the ten ...T unit counts is positive. fo[2], fo[3] and fo[4]/fo[6] follow Carp, Reco and
 * Min.
 */
using UnityEngine;


public class Ajusta : MonoBehaviour {
	/// <summary>
	/// Must hold at least eight entries, since Update indexes up to fo[7].
	/// </summary>
	public GameObject[] fo;
	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		
		if (INICIO.Recluta || INICIO.Play1 == 0) {
			fo [7].SetActive (false);
		} else {
			fo [7].SetActive (true);
		}
		
		if (INICIO.CentroUrbano == null) {
			fo [5].SetActive (false);
		} else {
			fo [5].SetActive (true);
		}
		
		if (INICIO.GuerrerosT > 0 ||INICIO.ArquerosT>0 || INICIO.Mago1T>0 || INICIO.Mago2T> 0 || INICIO.PikerosT > 0|| INICIO.AssasinT > 0|| INICIO.CaballeroT > 0|| INICIO.Caballero2T > 0|| INICIO.CatapultaT > 0|| INICIO.CannonT > 0) {
			fo [0].SetActive (true);
		} else {
			fo [0].SetActive (false);
		}
		
		
		if (INICIO.Carp > 0) {
			fo [2].SetActive (true);
		} else {
			fo [2].SetActive (false);
		}

		if (INICIO.Reco > 0) {
			fo [3].SetActive (true);
		} else {
			fo [3].SetActive (false);
		}

		
		if (INICIO.Min > 0) {
			fo [4].SetActive (true);
			fo [6].SetActive (true);
		} else {
			fo [4].SetActive (false);
			fo [6].SetActive (false);
		}
		

	}	
}

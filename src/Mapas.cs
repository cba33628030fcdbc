/*
 * After 0.3 seconds, activates ir entries 0 through INICIO.NIVEL, so NIVEL 2 shows three of them.
 * ir needs at least NIVEL+1 elements.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Mapas : MonoBehaviour {
public GameObject[] ir;
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(0.3f);
		for (var i = 0; i <= INICIO.NIVEL; i++){
		ir[i].SetActive(true);
		}
	}
	
	public virtual void Update () {
	}
}

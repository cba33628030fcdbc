/*
 * After 0.1 s, activates FTPList and sets INICIO.Cargar. After another 0.1 s, shows Names while
 * INICIO.MiPlayerON is "-" and shows StartBTN otherwise.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class MENUOn : MonoBehaviour {

	public GameObject StartBTN;
	public GameObject Names;
	public GameObject FTPList;
	public bool bet;

	public virtual IEnumerator  Start () {
		yield return new WaitForSeconds (0.1f);
		FTPList.SetActive (true);
		INICIO.Cargar = true;
		yield return new WaitForSeconds (0.1f);
		bet = true;
		if (INICIO.MiPlayerON == "-") {
			Names.SetActive(true);
			StartBTN.SetActive(false);
		} else {
			Names.SetActive(false);
			StartBTN.SetActive(true);
		}
	}

	public virtual void Update () {
		// bet stays false until Start's second wait ends. From then on the check repeats every
		// frame, so the two objects follow later changes to MiPlayerON.
		if (bet) {
			if (INICIO.MiPlayerON == "-") {
					Names.SetActive(true);
					StartBTN.SetActive(false);
			} else {
					Names.SetActive(false);
					StartBTN.SetActive(true);
			}
		}
	}
}

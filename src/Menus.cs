/*
 * MENU sets INICIO.Carg and, after 0.1 seconds, starts loading the "Ciudad" scene asynchronously
 * into INICIO.async.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Menus : MonoBehaviour {
	public virtual void Start () {
	}
public virtual IEnumerator Carg () {
yield return new WaitForSeconds(0.1f);
INICIO.async = Application.LoadLevelAsync("Ciudad");
}
public virtual void MENU () {
INICIO.Carg = true;
StartCoroutine(Carg());
}
}

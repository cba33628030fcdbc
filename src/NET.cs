/*
 * Starts a WWW request to Direccion in Start and activates FTPList once the request finishes; the
 * result is not checked.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NET : MonoBehaviour {

	public WWW www;
	public GameObject FTPList;
	public string Direccion = "http://www.gamestudio.example/";

	public virtual IEnumerator Start () {
		www = new WWW(Direccion);
		yield return www;
		FTPList.SetActive (true);
	}

	public virtual void Update () {
	}
}

/*
 * Each frame copies this TextMesh's text into INIs.Lista, showing a only while it reads "Nada".
 */
using UnityEngine;
using System.Collections;

public class GetLists : MonoBehaviour {

public GameObject a;
	
IEnumerator Start () {

yield return new WaitForSeconds(0.1f);
}

void Update () {


INIs.Lista = ((TextMesh)GetComponent(typeof(TextMesh))).text;


if (INIs.Lista == "Nada")
            a.SetActive(true);
	else a.SetActive(false);	


	}
}

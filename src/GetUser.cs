/*
 * Each frame rewrites this TextMesh as braces around MiPlayerON@Puntos$FLAG from INICIO.
 */
using UnityEngine;

public class GetUser : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	
	((TextMesh)GetComponent(typeof(TextMesh))).text = "{" + INICIO.MiPlayerON + "@" + INICIO.Puntos + "$" + INICIO.FLAG + "}";
	
	}
}

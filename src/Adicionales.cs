using UnityEngine;

public class Adicionales : MonoBehaviour {
	/// <summary>
	/// These references are only assigned in the inspector; this script does nothing with them.
	/// </summary>
	public GameObject Aserra;
	public GameObject Mina;
	public GameObject Almacen;
	
	// Use this for initialization
	public void Start () {
	
	}
	
	// Update is called once per frame
	public void Update () {
	}	
	
}

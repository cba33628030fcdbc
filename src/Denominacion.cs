using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Has no fields and empty methods, so it does nothing.
/// </summary>
public class Denominacion : MonoBehaviour {



    // Use this for initialization
    void Start () {


    }
	
	// Update is called once per frame
	void Update () {

    }
}

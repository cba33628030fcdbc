using UnityEngine;

/// <summary>
/// Has an empty CENTRO method and no behaviour.
/// </summary>
public class Construir : MonoBehaviour {

    // Use this for initialization
    void Start () {

  
    }

    public void CENTRO()
    {


      
        

    }
	// Update is called once per frame
	void Update () {

    }
}

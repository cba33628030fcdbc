using UnityEngine;

/// <summary>
/// Has empty Start and Update methods, so it does nothing.
/// </summary>
public class DesacTitul : MonoBehaviour {

    // Use this for initialization
    void Start () {
	

	}

    void Update()
    {

    


    }
}

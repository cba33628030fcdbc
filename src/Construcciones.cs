using UnityEngine;

/// <summary>
/// Holds two inspector-set arrays and has no behaviour of its own.
/// </summary>
public class Construcciones : MonoBehaviour {

    public GameObject[] gb;
    public GameObject[] ConstruccionesImag;


    // Use this for initialization
    void Start () {


}

}

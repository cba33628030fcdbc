using UnityEngine;

/// <summary>
/// Holds one inspector reference, Objs, and has no behaviour.
/// </summary>
public class Desabled : MonoBehaviour {

    public GameObject Objs;

    // Use this for initialization
    void Start () {

    }
}

using UnityEngine;

/// <summary>
/// Keeps Cam active only while INICIO.Carg is true, checked every frame.
/// </summary>
public class Cameo : MonoBehaviour {

    public GameObject Cam;
	// Use this for initialization
	
    void Start () {
	}
	
	// Update is called once per frame
	void Update () {


        if (INICIO.Carg)
        {
            Cam.SetActive(true);

        }
        else
        {
            Cam.SetActive(false);

        }


    }
}

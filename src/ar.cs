using UnityEngine;

public class ar : MonoBehaviour {

	// Use this for initialization
	
	void Start () {

	}
	
	// Update is called once per frame
    void Update () {

    }

    public void CerrarTUTO ()
    {

        // Resumes at speed 1 + X1, so X1 of 0, 1 or 2 gives a time scale of 1, 2 or 3.
        Time.timeScale = 1 + INICIO.X1;

        this.gameObject.SetActive(false);


    }

    public void Cerrar()
    {

        Time.timeScale = 1 + INICIO.X1;

        this.gameObject.SetActive(false);


        // Cerrar also clears INICIO.Centros; CerrarTUTO leaves it as it is.
        INICIO.Centros = false;

    }

}

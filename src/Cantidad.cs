using UnityEngine;
using UnityEngine.UI;

public class Cantidad : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

        if (gameObject.name == "CantidadEspacio")
        {

          // Shows AlmacenGeneral plus 33 per (NIVEL + 3); with NIVEL 2 and AlmacenGeneral 100 the
          // text is 265.
          gameObject.GetComponent<Text>().text = INICIO.AlmacenGeneral + (33 * (INICIO.NIVEL + 3)) + "";



        }


    }

}

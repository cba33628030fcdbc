/*
 * Colours the resource counters each frame, with the object's name choosing the resource. A
 * counter turns red when its stock is at or above the shared storage cap INICIO.AlmacenGeneral or
 * has run out, and orange otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorMax : MonoBehaviour {

    public GameObject Panel;

    // Use this for initialization
    void Start () {


        // Every instance resets INICIO.TIMERcol to 1 when it starts.
        INICIO.TIMERcol = 1;

    }
	
	// Update is called once per frame
	void Update () {

        if (gameObject.name == "WOOD")
        {
            if (INICIO.Wood >= INICIO.AlmacenGeneral || INICIO.Wood <= 0)
            {
                // Vector4 converts implicitly to Color as (r, g, b, a), so this is opaque red, and
                // (1, 0.7, 0, 1) in the else branch is opaque orange.
                gameObject.GetComponent<Text>().color = new Vector4(1, 0, 0, 1);

            }
            else
            {
                gameObject.GetComponent<Text>().color = new Vector4(1, 0.7f, 0, 1);

            }


        }

        if (gameObject.name == "BAYA")
        {
            if (INICIO.Baya >= INICIO.AlmacenGeneral || INICIO.Baya <= 0)
            {
                gameObject.GetComponent<Text>().color = new Vector4(1, 0, 0, 1);

            }
            else
            {
                gameObject.GetComponent<Text>().color = new Vector4(1, 0.7f, 0, 1);

            }

        }


        if (gameObject.name == "GOLD")
        {

            if (INICIO.Gold >= INICIO.AlmacenGeneral || INICIO.Gold <= 0)
            {
                gameObject.GetComponent<Text>().color = new Vector4(1, 0, 0, 1);

            }
            else
            {
                gameObject.GetComponent<Text>().color = new Vector4(1, 0.7f, 0, 1);

            }

        }

        if (gameObject.name == "IRON")
        {
            if (INICIO.Iron >= INICIO.AlmacenGeneral || INICIO.Iron <= 0)
            {
                gameObject.GetComponent<Text>().color = new Vector4(1, 0, 0, 1);

            }
            else
            {


                gameObject.GetComponent<Text>().color = new Vector4(1, 0.7f, 0, 1);

            }


        }

        if (gameObject.name == "RESTO")
        {
            // Here units are compared with Population instead of the storage cap. The counter
            // turns red once the unit count reaches the limit, for example 20 units against a
            // limit of 20.
            if (INICIO.Units >= INICIO.Population)
            {
                gameObject.GetComponent<Text>().color = new Vector4(1, 0, 0, 1);

            }
            else
            {
                gameObject.GetComponent<Text>().color = new Vector4(1, 0.7f, 0, 1);

            }

        }
    }
}

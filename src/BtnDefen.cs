/*
 * Shows either the Stop or the Play object for one of four pause groups, chosen by this object's
 * name ("Stop (1)" to "Stop (4)"), and mirrors the matching INICIO.GrupoPausa flag every frame.
 */
using UnityEngine;

public class BtnDefen : MonoBehaviour {

    public GameObject Stop;
    public GameObject Play;

    // Use this for initialization
    void Start () {
	

	}

    void Update()
    {

        // Names are matched exactly, so an object with any other name leaves both Stop and Play
        // untouched.
        if (gameObject.name == "Stop (1)")
        {

            // While the group is paused, Play is shown in place of Stop, so for a matching name
            // exactly one of the pair is active after each frame.
            if (INICIO.GrupoPausa1)
            {
                Stop.SetActive(false);
                Play.SetActive(true);
            }
            else
            {
                Stop.SetActive(true);
                Play.SetActive(false);
            }

        }

        if (gameObject.name == "Stop (2)")
        {

            if (INICIO.GrupoPausa2)
            {
                Stop.SetActive(false);
                Play.SetActive(true);
            }
            else
            {
                Stop.SetActive(true);
                Play.SetActive(false);
            }

        }

        if (gameObject.name == "Stop (3)")
        {
            if (INICIO.GrupoPausa3)
            {
                Stop.SetActive(false);
                Play.SetActive(true);
            }
            else
            {
                Stop.SetActive(true);
                Play.SetActive(false);
            }

        }


        if (gameObject.name == "Stop (4)")
        {

            if (INICIO.GrupoPausa4)
            {
                Stop.SetActive(false);
                Play.SetActive(true);
            }
            else
            {
                Stop.SetActive(true);
                Play.SetActive(false);
            }

        }



    }
    }

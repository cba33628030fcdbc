/*
 * Checks internet access by opening the address in Direccion, toggles bot and ConMSG to match, and
 * publishes the result in the static NETs. After a half-second start delay, Update keeps the
 * conect coroutine cycling. It re-checks every second, or every 120 seconds when Juego is set.
 * Conect() forces an extra check on the next frame through Reini.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Net;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using UnityEngine.UI;

public class Conexion : MonoBehaviour
{

    public static bool NETs;

    public static bool Reini;

    private bool con;

    public GameObject bot;

    public GameObject ConMSG;

    public bool Juego;

    public bool spe;

    public string Direccion = "http://www.studio.example/";

    // Use this for initialization
    IEnumerator Start()
    {

        yield return new WaitForSeconds(0.5f);

        spe = true;

    }

    // Update is called once per frame

    void Update()
    {

        if (spe == false)
        {

            return;

        }
        else
        {

            // A coroutine is started every frame, but con makes all but the running one return at
            // once, so checks do not overlap.
            StartCoroutine(conect());


            if (Reini)
            {
                CheckForInternetConnection();
                Reini = false;

            }

        }


    }

    public IEnumerator conect()
    {


        if (!con)
        {
            con = true;


            CheckForInternetConnection();

            if (Juego == false)
            {

                yield return new WaitForSeconds(1);
            
            }
            else
            {

                yield return new WaitForSeconds(120);

            }

            
            con = false;

        }

    }

    public bool CheckForInternetConnection()
    {







        try
        {
            // OpenRead blocks the calling thread until the request connects or fails. Any
            // exception is treated as being offline.
            using (var client = new WebClient())
            using (var stream = client.OpenRead(Direccion))
            {




                NETs = true;


                bot.SetActive(true);



                if (ConMSG != null)
                {

                    ConMSG.SetActive(false);
                }


                return true;

            }
        }
        catch (Exception)
        {
            NETs = false;


            bot.SetActive(false);


            if (ConMSG != null)
            {
                ConMSG.SetActive(true);
            }

            return false;
        }
    }

    public void Conect()
    {

        Reini = true;

    }

}

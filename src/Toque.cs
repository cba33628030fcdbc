/*
 * Turns taps on the scene into picks for the INICIO selection modes, and places units at a set
 * point. Update casts a ray from this object's Camera through the first touch. Depending on which
 * SelecUnity flag is set, a single tap on a collider with the matching tag is stored in
 * INICIO.ObjetivoTemporal or in one of the four ArbolTemporal fields, and then resetea clears the
 * flags. The SELECCIONArbol methods switch the four gather modes on and off. A tap on a Target
 * while SelecConst is set turns on INICIO.Centros, which shows CENTROS and stops touch handling.
 * Bola spawns one unit of the kind chosen by the setters at (x4, 0.5, z4).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

[System.Serializable]
public class Toque : MonoBehaviour
{
    public float x;
    public float z;
    public float x2;
    public float z2;
    public float x23;
    public float z23;

    public float x4;
    public float z4;
	public float MOV=100;

    private int Aldeano=0;
    bool bv;
    public float d;
    public GameObject NoToca;
    public GameObject CENTROS;
    private int Objet;
    public GameObject[] Objetivo;
    private Quaternion rot=Quaternion.identity;
    GameObject CENTROUrban;
    GameObject Gene;
	/// <summary>
	/// This is static, so every Toque shares one value. Bola, Map and a tap on NoToca each clear
	/// it.
	/// </summary>
	public static bool Mover;
	    bool Mover2;
	public Transform BOLA;
	public Transform GeneradorPlayers;

	/// <summary>
	/// Ends any pick: resetea clears the selection flags, and the time scale goes back to 1 +
	/// INICIO.X1.
	/// </summary>
	public virtual  void Sub()
	{
		StartCoroutine(resetea());
		Time.timeScale = 1 + INICIO.X1;
	}
			 
    public virtual IEnumerator Start()
    {
        // CENTROUrban stays null if no active object is named CamINICIO, and MueveBolaCero would
        // then throw.
        CENTROUrban = GameObject.Find("CamINICIO");
        yield return new WaitForSeconds(1);
    }
			
    public virtual void Update()
    {
		// NoToca is shown exactly while INICIO.ZOOM is false; while ZOOM is set, nothing else in
		// Update runs.
		if (INICIO.ZOOM== false)NoToca.SetActive(true); else NoToca.SetActive(false);
		if (INICIO.ZOOM) return;		
		// While INICIO.Centros is set, CENTROS is shown and no touch is read; otherwise CENTROS is
		// hidden first.
		if (INICIO.Centros) CENTROS.SetActive(true); else
		{
			CENTROS.SetActive(false);
			if (INICIO.CIUDADELA) return;
			// While zoom.jq is set, all touch handling here is skipped.
			if (Input.touchCount > 0 && zoom.jq == false) 
			{
				Ray ray = GetComponent<Camera>().ScreenPointToRay(Input.GetTouch(0).position);
				RaycastHit hit= new RaycastHit();
				if (Physics.Raycast(ray, out hit))
				{
					// A tap on NoToca sets x2 and z2 to 0, copies x and z into x23 and z23, and
					// clears Mover; none of the pick checks run.
					if (hit.collider.gameObject.name == "NoToca")
					{
						x2 = 0;
						z2 = 0;
						x23 = x;
						z23 = z;
						Mover = false;
					}
					else
					{
						// The pick checks run in this order, and each of the first five returns as
						// soon as it matches, so one frame stores at most one target. Each check
						// needs a single tap and its own SelecUnity flag. Here a hit tagged Finish
						// becomes ObjetivoTemporal, and the group chosen by INICIO.GRUPOS leaves
						// its pause; for example, GRUPOS 3 clears GrupoPausa3.
						if (INICIO.SelecUnity) if (Input.GetTouch(0).tapCount == 1 && hit.collider.gameObject.tag == "Finish")
						{
							Mover2 = true;
							INICIO.ObjetivoTemporal = hit.collider.gameObject;
							if (INICIO.GRUPOS == 1) INICIO.GrupoPausa1 = false;
							if (INICIO.GRUPOS == 2) INICIO.GrupoPausa2 = false;
							if (INICIO.GRUPOS == 3) INICIO.GrupoPausa3 = false;
							if (INICIO.GRUPOS == 4) INICIO.GrupoPausa4 = false;
							Time.timeScale = 1 + INICIO.X1;
							StartCoroutine(resetea());
							INICIO.Recluta = false;
							return;
						}
						
						
						if (INICIO.SelecUnity2)if (Input.GetTouch(0).tapCount == 1 && hit.collider.gameObject.tag == "Madera")
						{
							Mover2 = true;
							INICIO.ArbolTemporal = hit.collider.gameObject;
							Time.timeScale = 1 + INICIO.X1;
							StartCoroutine(resetea());
							return;
						}
						if (INICIO.SelecUnity3)if (Input.GetTouch(0).tapCount == 1 && hit.collider.gameObject.tag == "Bayas")
						{
							Mover2 = true;
							INICIO.ArbolTemporal2 = hit.collider.gameObject;
							Time.timeScale = 1 + INICIO.X1;
							StartCoroutine(resetea());
							return;
						}
						
						// Gold and Gain picks are refused once the matching stock reaches
						// INICIO.AlmacenGeneral. AldeanoMIN records which of the two was picked:
						// false for Gold, true for Gain.
						if (INICIO.SelecUnity4)if (Input.GetTouch(0).tapCount == 1 && hit.collider.gameObject.tag == "Gold" && INICIO.Gold<INICIO.AlmacenGeneral)
						{
							Mover2 = true;
							INICIO.ArbolTemporal3 = hit.collider.gameObject;
							Time.timeScale = 1 + INICIO.X1;
							INICIO.AldeanoMIN = false;
							StartCoroutine(resetea());
							return;
						}
						
						if (INICIO.SelecUnity5) if (Input.GetTouch(0).tapCount == 1 && hit.collider.gameObject.tag == "Gain" && INICIO.Iron<INICIO.AlmacenGeneral)
						{
							Mover2 = true;
							INICIO.ArbolTemporal4 = hit.collider.gameObject;
							Time.timeScale = 1 + INICIO.X1;
							INICIO.AldeanoMIN = true;
							StartCoroutine(resetea());
							return;
						}
						// This check does not return. It sets Mover2, so the Mover2 test below
						// ends the frame, and Centros makes later frames show CENTROS and skip
						// touches.
						if (INICIO.SelecConst)if (Input.GetTouch(0).tapCount == 1 && hit.collider.gameObject.tag == "Target")
						{
							Mover2 = true;
							INICIO.SelecConst = false;
							INICIO.Centros = true;
						}
						// While any GenePlay flag is set, or Mover2 after a pick, floor taps are
						// not handled; resetea clears these flags 0.1 s later.
						if (INICIO.GenePlay) return;
						if (INICIO.GenePlay2 || INICIO.GenePlay5 || INICIO.GenePlay2 || INICIO.GenePlay3 || INICIO.GenePlay4) return;
						if (Mover2) return;
						if (Input.GetTouch(0).tapCount == 1 && hit.collider.gameObject.name == "FLOOR")
						{
							if (Input.GetTouch(0).phase == TouchPhase.Began && Mover == false) return;
							if (Input.GetTouch(0).phase == TouchPhase.Moved && Mover) return;
							if (Input.GetTouch(0).phase == TouchPhase.Ended)
							{
							}
						}
					}
				}
			}
		}
    }

    /// <summary>
    /// These setters only store a unit code from 1 to 11 for Bola; they spawn nothing themselves.
    /// </summary>
    public virtual void Guerrero()
    {
        Objet = 4;
    }

    public virtual void Arquero()
    {
        Objet = 1;
    }

    public virtual void Mago()
    {
        Objet = 2;
    }

    public virtual void Assasin()
    {
        Objet = 6;
    }

    public virtual void Mago2()
    {
        Objet = 3;
    }

    public virtual void Pikero()
    {
        Objet = 5;
    }

    public virtual void Caballero()
    {
        Objet = 7;
    }

    public virtual void Caballero2()
    {
        Objet = 8;
    }

    public virtual void AldeanoMinero()
    {
        Objet = 9;
    }

    public virtual void AldeanoCarpintero()
    {
        Objet = 10;
    }

    public virtual void Catapulta()
    {
        Objet = 11;
    }

    /// <summary>
    /// Spawns one unit of the chosen kind at (x4, 0.5, z4) and takes one from its stock; a kind
    /// with no stock spawns nothing, and when the stock reaches 0, Objet goes to 0.
    /// </summary>
    public virtual void Bola()
    {
        // The counts are read at the time of the call, in Objet order, so stock[Objet - 1] is the
        // count for the chosen code. The array has 11 entries, so an Objet above 11 throws
        // IndexOutOfRangeException; this class's setters only assign 1 to 11.
        int[] stock = { INICIO.Arqueros, INICIO.Mago1, INICIO.Mago2, INICIO.Guerreros, INICIO.Pikeros, INICIO.Assasin,
            INICIO.Caballero, INICIO.Caballero2, INICIO.Minero, INICIO.Carpintero, INICIO.Catapulta };
        if (Objet > 0 && stock[Objet - 1] > 0)
        {
			// GeneradorPlayers is moved to the spawn point first and the copy then takes its
			// position, so GeneradorPlayers must be assigned in the Inspector. The spawn height is
			// fixed at 0.5.
			GeneradorPlayers.position  = new Vector3(x4,0.5f,z4);
			GameObject r = (GameObject) Instantiate(Objetivo[Objet - 1], gameObject.transform.position, rot);

			r.transform.position =GeneradorPlayers.position;

			INICIO.DenominacionPlayer++;
			INICIO.AnalizaEnemigos= true;
            // Objet is kept unless the count reaches 0, so repeated Bola calls keep spawning the
            // same kind. For example, with INICIO.Pikeros = 3, three calls spawn three units, and
            // the third sets Objet to 0.
            if (Objet == 1)
            {
                INICIO.Arqueros--;
                if (INICIO.Arqueros <= 0)
                {
                    INICIO.Arqueros = 0;
                    Objet = 0;
                }
            }

            if (Objet == 2)
            {
                INICIO.Mago1--;
                if (INICIO.Mago1 <= 0)
                {
                    INICIO.Mago1 = 0;
                    Objet = 0;
                }
            }

            if (Objet == 3)
            {
                INICIO.Mago2--;
                if (INICIO.Mago2 <= 0)
                {
                    INICIO.Mago2 = 0;
                    Objet = 0;
                }
            }

            if (Objet == 4)
            {
                INICIO.Guerreros--;
                if (INICIO.Guerreros <= 0)
                {
                    INICIO.Guerreros = 0;
                    Objet = 0;
                }
            }

            if (Objet == 5)
            {
                INICIO.Pikeros--;
                if (INICIO.Pikeros <= 0)
                {
                    INICIO.Pikeros = 0;
                    Objet = 0;
                }
            }

            if (Objet == 6)
            {
                INICIO.Assasin--;
                if (INICIO.Assasin <= 0)
                {
                    INICIO.Assasin = 0;
                    Objet = 0;
                }
            }
            if (Objet == 7)
            {
                INICIO.Caballero--;
                if (INICIO.Caballero <= 0)
                {
                    INICIO.Caballero = 0;
                    Objet = 0;
                }
            }

            if (Objet == 8)
            {
                INICIO.Caballero2--;
                if (INICIO.Caballero2 <= 0)
                {
                    INICIO.Caballero2 = 0;
                    Objet = 0;
                }
            }
            if (Objet == 9)
            {
                INICIO.Minero--;
                if (INICIO.Minero <= 0)
                {
                    INICIO.Minero = 0;
                    Objet = 0;
                }
            }

            if (Objet == 10)
            {
                INICIO.Carpintero--;
                if (INICIO.Carpintero <= 0)
                {
                    INICIO.Carpintero = 0;
                    Objet = 0;
                }
            }
            if (Objet == 11)
            {
                INICIO.Catapulta--;
                if (INICIO.Catapulta <= 0)
                {
                    INICIO.Catapulta = 0;
                    Objet = 0;
                }
            }
        }

        // Mover is cleared even when nothing was spawned.
        Mover = false;
    

    }
    public virtual void Map()
    {
        Mover = false;
	}

	     public virtual void SELECCIONAunidad()
     {
     }

     public virtual void SELECCIONArbol()
     {
         // Works as a toggle. A first call starts the wood pick only if DenominacionPlayer > 0 and
         // Wood is below AlmacenGeneral, and otherwise does nothing. A call while SelecUnity2 is
         // set cancels every SelecUnity mode and restores the time scale.
         if (INICIO.SelecUnity2 ==false)
         {
			 if (INICIO.DenominacionPlayer > 0 && INICIO.Wood<INICIO.AlmacenGeneral)
			 { 
				INICIO.GenePlay2 = true;
				INICIO.SelecUnity2 = true;
				INICIO.SelecUnity = false;
				INICIO.SelecUnity3 = false;
				INICIO.SelecUnity4 = false;
				INICIO.SelecUnity5 = false;
			}
			 else
			 {
			 }
         }
         else
         {
             INICIO.SelecUnity2 = false;
             INICIO.SelecUnity3 = false;
             INICIO.SelecUnity = false;
             INICIO.SelecUnity4 = false;
             INICIO.SelecUnity5 = false;
             Mover2 = false;
             StartCoroutine(resetea());
             Time.timeScale = 1 + INICIO.X1;
         }
     }

     /// <summary>
     /// The same toggle for SelecUnity3, gated on Baya instead of Wood.
     /// </summary>
     public virtual void SELECCIONArbol2()
     {
         if (INICIO.SelecUnity3 ==false)
         {
			 if (INICIO.DenominacionPlayer > 0 && INICIO.Baya<INICIO.AlmacenGeneral)
			 {
				INICIO.GenePlay3 = true;
				INICIO.SelecUnity3 = true;
				INICIO.SelecUnity2 = false;
				INICIO.SelecUnity = false;
				INICIO.SelecUnity4 = false;
				INICIO.SelecUnity5 = false;
			}
			 else
			 {
			 }
         }
         else
         {
             INICIO.SelecUnity3 = false;
             INICIO.SelecUnity2 = false;
             INICIO.SelecUnity = false;
             INICIO.SelecUnity4 = false;
             INICIO.SelecUnity5 = false;
             Mover2 = false;
             StartCoroutine(resetea());
             Time.timeScale = 1 + INICIO.X1;
         }
     }

     public virtual void SELECCIONArbol3()
     {
         // Here the storage test is part of the toggle condition, so with Gold at AlmacenGeneral a
         // call always takes the cancel branch. The other modes are cleared before the
         // DenominacionPlayer test, so a call with no units still ends them.
         if (INICIO.SelecUnity4 ==false && INICIO.Gold<INICIO.AlmacenGeneral)
         {
             INICIO.SelecUnity2 = false;
             INICIO.SelecUnity3 = false;
             INICIO.SelecUnity = false;
             INICIO.SelecUnity5 = false;
			 if (INICIO.DenominacionPlayer > 0)
			 {
				INICIO.GenePlay5 = false;
				INICIO.GenePlay4 = true;
				INICIO.SelecUnity4 = true;
			 }
			 else
			 {
			 }
         }
         else
         {
             INICIO.SelecUnity4 = false;
             INICIO.SelecUnity2 = false;
             INICIO.SelecUnity = false;
             INICIO.SelecUnity3 = false;
             INICIO.SelecUnity5 = false;
             Mover2 = false;
             StartCoroutine(resetea());
             Time.timeScale = 1 + INICIO.X1;
         }
     }

     public virtual void SELECCIONArbol4()
     {
         // Mirrors SELECCIONArbol3 for SelecUnity5 and Iron, swapping which of GenePlay4 and
         // GenePlay5 is set.
         if (INICIO.SelecUnity5 ==false && INICIO.Iron<INICIO.AlmacenGeneral)
         {
             INICIO.SelecUnity2 = false;
             INICIO.SelecUnity4 = false;
             INICIO.SelecUnity3 = false;
             INICIO.SelecUnity = false;
			 if (INICIO.DenominacionPlayer>0)
			 {
				INICIO.GenePlay4 = false;
				INICIO.GenePlay5 = true;
				INICIO.SelecUnity5 = true;
			 }
			 else
			 {
			 }
         }
         else
         {
             INICIO.SelecUnity4 = false;
             INICIO.SelecUnity2 = false;
             INICIO.SelecUnity = false;
             INICIO.SelecUnity3 = false;
             INICIO.SelecUnity5 = false;
             Mover2 = false;
             StartCoroutine(resetea());
             Time.timeScale = 1 + INICIO.X1;
         }
     }

     /// <summary>
     /// The SelecUnity flags clear at once. SelecConst, the GenePlay flags and Mover2 clear after
     /// 0.1 s of scaled time, so with Time.timeScale at 0 that second part waits until time runs
     /// again.
     /// </summary>
     public virtual IEnumerator resetea()
     {
         INICIO.SelecUnity3 = false;
         INICIO.SelecUnity2 = false;
         INICIO.SelecUnity = false;
         INICIO.SelecUnity4 = false;
         INICIO.SelecUnity5 = false;
         yield return new WaitForSeconds(0.1f);
		if(bv==false)
		{
			 bv = true;
		  INICIO.SelecConst = false;
		  INICIO.SelecUnity4 = false;
		  INICIO.SelecUnity = false;
		  INICIO.GenePlay = false;
		  INICIO.GenePlay2 = false;
		  INICIO.GenePlay3 = false;
		  INICIO.GenePlay5 = false;
		  INICIO.GenePlay4 = false;
		  Mover2 = false;
		  bv = false;
		}
	}

	/// <summary>
	/// BOLA must be assigned, and Start must have found CENTROUrban, before this is called.
	/// </summary>
	public virtual void MueveBolaCero()
	{
		BOLA.transform.position= CENTROUrban.transform.position;
	}
}

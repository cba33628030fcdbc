/*
 * Spawns player units as copies of the Objetivo GameObjects beside the object named CargaPlayers,
 * and draws each unit from a stock count held in INICIO. Each a* method stores a unit code from 1
 * to 13 in Objet and calls Bola. Bola uses Objet - 1 as the index into Objetivo, checks the
 * matching INICIO count, offsets the copy by INICIO.GRUPOS, activates it and takes one from the
 * count. The All* methods repeat this for a whole stock. Each spawn also clears the INICIO
 * selection and GenePlay flags, which ends any pick in progress; Update does nothing while
 * INICIO.CIUDADELA is true.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
[System.Serializable]
public class ToquGene : MonoBehaviour
{
    public float x;
    public float z;
    public float x2;
    public float z2;
    public float x23;
    public float z23;
	public float x4;
	public float z4;
    /// <summary>
    /// Unit code for the next Bola call, from 1 to 13, where 0 means none. Bola sets it back to 0
    /// at its end, but the zero-stock path returns before that and leaves it set.
    /// </summary>
    private int Objet;
    public GameObject[] Objetivo;
    private Quaternion rot=Quaternion.identity;
    GameObject Gene;
	bool Mover=false;
	bool Mover2;
	public Transform BOLA;
	public Transform GeneradorPlayers;
	public virtual void Start()
	{
		// This replaces any Inspector value. GameObject.Find returns null when no active object is
		// named CargaPlayers, and reading .transform then throws a NullReferenceException.
		GeneradorPlayers = GameObject.Find("CargaPlayers").transform;	
    }
			
    public virtual void Update()
    {
		if (INICIO.CIUDADELA) return;
		
		if (Input.touchCount > 0 )
		{
			// This needs a Camera on the same GameObject, and only the first touch is used for the
			// ray.
			Ray ray = GetComponent<Camera>().ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hit= new RaycastHit();
			if (Physics.Raycast(ray, out hit))
			{
				if (Input.GetTouch(0).tapCount == 1 && hit.collider.gameObject.name == "CargaPlayers")

				{
				}
			}
		}
    }

    /// <summary>
    /// The a* methods differ only in the code they store, and that code also picks Objetivo[code -
    /// 1] and the INICIO count Bola checks; for example, aGuerrero uses 4, Objetivo[3] and
    /// INICIO.Guerreros.
    /// </summary>
    public virtual void aGuerrero()
    {
        Objet = 4;
		Bola();
    }

    public virtual void aArquero()
    {
        Objet = 1;
		Bola();
    }

    public virtual void aMago()
    {
        Objet = 2;
		Bola();
    }

    public virtual void aAssasin()
    {
        Objet = 6;
		Bola();
	}

    public virtual void aMago2()
    {
        Objet = 3;
		Bola();
    }

    public virtual void aPikero()
    {
        Objet = 5;
		Bola();
    }

    public virtual void aCaballero()
    {
        Objet = 7;
		Bola();
    }

    public virtual void aCaballero2()
    {
        Objet = 8;
		Bola();
    }

    public virtual void aCatapulta()
    {
        Objet = 11;
		Bola();
    }
    public virtual void aCannon()
    {
        Objet = 13;
        Bola();
    }

    public virtual void aMinero()
    {
        Objet = 9;
		Bola();
    }

    public virtual void aCarpintero()
    {
        Objet = 10;
		Bola();
    }
    public virtual void aRecolector()
    {
        Objet = 12;
        Bola();
    }

    /// <summary>
    /// A prefab is always created, but it is placed and activated only while its stock is above
    /// zero; with zero stock it is destroyed again and nothing more happens.
    /// </summary>
    public virtual void Bola()
    {	bool li= true;
        // With Objet at 0 or below, Bola does nothing, so calling it again without a setter has no
        // effect.
        if (Objet > 0)
        {
			INICIO.CIUDADELA = false;
			
			// Leaves the CIUDADELA state and sets time to run at 1 + INICIO.X1, so X1 = 1 gives
			// double speed. Both happen before the stock test, so even a refused spawn changes
			// them.
			Time.timeScale = 1 + INICIO.X1;
			// The copy is made before the stock test, always at this object's position with
			// identity rotation. For the aCannon code, Objetivo must hold at least 13 entries.
			GameObject r = (GameObject) Instantiate(Objetivo[Objet - 1], gameObject.transform.position, rot);
			// The else below binds to the inner if. So when GeneradorPlayers is null neither
			// branch runs: the copy stays where it was made, is not activated, and the rest of
			// Bola still runs.
			if( GeneradorPlayers!=null)	 	
			if( (Objet == 1 && INICIO.Arqueros>0) || 
			(Objet == 2 && INICIO.Mago1>0) || 
			(Objet == 3 && INICIO.Mago2>0) || 
			(Objet == 4 && INICIO.Guerreros>0) || 
			(Objet == 5 && INICIO.Pikeros>0) || 
			(Objet == 6 && INICIO.Assasin>0) || 
			(Objet == 7 && INICIO.Caballero>0) || 
			(Objet == 8 && INICIO.Caballero2>0) || 
			(Objet == 9 && INICIO.Minero>0) || 
			(Objet == 10 && INICIO.Carpintero>0) || 
			(Objet == 11 && INICIO.Catapulta>0) || 
			(Objet == 12 && INICIO.Recolector>0) || (Objet == 13 && INICIO.Cannon>0) 
			)
				{	r.transform.position =GeneradorPlayers.position;
					// The int overload of Random.Range excludes its maximum, so the side offset is
					// -9 to 8. Because the rotation is identity, Translate moves along world axes;
					// for example, GRUPOS 2 puts the unit 12 along +x and -9..8 along z from
					// CargaPlayers. A GRUPOS value outside 1 to 4 gets no offset.
					if (INICIO.GRUPOS == 1) r.transform.Translate(Random.Range(-9, 9), 0, -12);
					if (INICIO.GRUPOS == 2) r.transform.Translate(12, 0, Random.Range(-9, 9));
					if (INICIO.GRUPOS == 3) r.transform.Translate(Random.Range(-9, 9), 0, 12);
					if (INICIO.GRUPOS == 4) r.transform.Translate(-12, 0, Random.Range(-9, 9));
       					 r.SetActive(true);
					}
				else { Destroy(r); return; }

			// Clears every selection and GenePlay flag that Toque's touch handling checks, which
			// ends any target or resource pick in progress.
			INICIO.SelecConst = false;
			INICIO.SelecUnity4 = false;
            INICIO.SelecUnity5 = false;
            INICIO.SelecUnity = false;
            INICIO.SelecUnity2 = false;
            INICIO.SelecUnity3 = false;
            INICIO.GenePlay = false;
            INICIO.GenePlay2 = false;
            INICIO.GenePlay3 = false;
            INICIO.GenePlay5 = false;
            INICIO.GenePlay4 = false;
            Mover2 = false;
			// DenominacionPlayer counts spawns; Toque's SELECCIONArbol methods need it above 0
			// before a gather pick can start.
			INICIO.DenominacionPlayer++;
			// Adds a jitter on x and z between -2 and 2.1, both inclusive. The float overload is
			// used because one bound is a float.
			r.transform.position =new Vector3(r.transform.position.x+Random.Range(-2,2.1f),r.transform.position.y,r.transform.position.z+Random.Range(-2,2.1f));

			INICIO.AnalizaEnemigos= true;
            // Only one of the blocks below can match a given Objet. Combat codes 1 to 8, 11 and 13
            // also raise Play1, set NoReclutar and clear Recluta; worker codes 9, 10 and 12 do
            // none of these.
            if (Objet == 1 && INICIO.Arqueros > 0)
            {
				INICIO.Play1++;
                INICIO.Arqueros--;
				INICIO.NoReclutar= true;
				INICIO.Recluta= false;
                if (INICIO.Arqueros <= 0)
                {
                    INICIO.Arqueros = 0;
                    Objet = 0;
                }
            }

            if (Objet == 2 && INICIO.Mago1 > 0)
            {
				INICIO.Play1++;
                INICIO.Mago1--;
				INICIO.NoReclutar= true;
				INICIO.Recluta= false;
                if (INICIO.Mago1 <= 0)
                {
                    INICIO.Mago1 = 0;
                    Objet = 0;
                }
            }

            if (Objet == 3 && INICIO.Mago2 > 0)
            {
				INICIO.Play1++;
                INICIO.Mago2--;
				INICIO.NoReclutar= true;
				INICIO.Recluta= false;
                if (INICIO.Mago2 <= 0)
                {
                    INICIO.Mago2 = 0;
                    Objet = 0;
                }
            }

            if (Objet == 4 && INICIO.Guerreros > 0)
            {
				INICIO.Play1++;
                INICIO.Guerreros--;
				INICIO.NoReclutar= true;
				INICIO.Recluta= false;
                if (INICIO.Guerreros <= 0)
                {
                    INICIO.Guerreros = 0;
                    Objet = 0;
                }
            }

            if (Objet == 5 && INICIO.Pikeros > 0)
            {
				INICIO.Play1++;
                INICIO.Pikeros--;
				INICIO.NoReclutar= true;
				INICIO.Recluta= false;
                if (INICIO.Pikeros <= 0)
                {
                    INICIO.Pikeros = 0;
                    Objet = 0;
                }
            }

            if (Objet == 6 && INICIO.Assasin > 0)
            {
				INICIO.Play1++;
                INICIO.Assasin--;
				INICIO.NoReclutar= true;
				INICIO.Recluta= false;
                if (INICIO.Assasin <= 0)
                {
                    INICIO.Assasin = 0;
                    Objet = 0;
                }
            }
            if (Objet == 7 && INICIO.Caballero > 0)
            {
				INICIO.Play1++;
                INICIO.Caballero--;
				INICIO.NoReclutar= true;
				INICIO.Recluta= false;
                if (INICIO.Caballero <= 0)
                {
                    INICIO.Caballero = 0;
                    Objet = 0;
                }
            }

            if (Objet == 8 && INICIO.Caballero2 > 0)
            {
				INICIO.Play1++;
                INICIO.Caballero2--;
				INICIO.NoReclutar= true;
				INICIO.Recluta= false;
                if (INICIO.Caballero2 <= 0)
                {
                    INICIO.Caballero2 = 0;
                    Objet = 0;
                }
            }
            if (Objet == 11 && INICIO.Catapulta > 0)
            {
				INICIO.Play1++;
                INICIO.Catapulta--;
				INICIO.NoReclutar= true;
				INICIO.Recluta= false;
                if (INICIO.Catapulta <= 0)
                {
                    INICIO.Catapulta = 0;
                    Objet = 0;
                }
            }
            if (Objet == 13 && INICIO.Cannon > 0)
            {
				INICIO.Play1++;
                INICIO.Cannon--;
				INICIO.NoReclutar= true;
				INICIO.Recluta= false;
                if (INICIO.Cannon <= 0)
                {
                    INICIO.Cannon = 0;
                    Objet = 0;
                }
            }

            if (Objet == 9 && INICIO.Minero > 0)
            {
                INICIO.Minero--;
                if (INICIO.Minero <= 0)
                {
					INICIO.Minero = 0;
					Objet = 0;
                }
				// li is always true, so this tests whether INICIO.HUIRs is set. If it is, a new
				// worker stops it and clears all four ArbolTemporal targets.
				if (INICIO.HUIRs== li)
				{
					INICIO.HUIRstop = true;
					INICIO.HUIRs=false;
					INICIO.ArbolTemporal=null;
					INICIO.ArbolTemporal2=null;
					INICIO.ArbolTemporal3=null;
					INICIO.ArbolTemporal4=null;
				}
            }

            if (Objet == 10&& INICIO.Carpintero > 0)
            {
                INICIO.Carpintero--;
                if (INICIO.Carpintero <= 0)
                {
					INICIO.Carpintero = 0;
					Objet = 0;
                }
				if (INICIO.HUIRs== li)
				{
					INICIO.HUIRstop = true;
					INICIO.HUIRs=false;
					INICIO.ArbolTemporal=null;
					INICIO.ArbolTemporal2=null;
					INICIO.ArbolTemporal3=null;
					INICIO.ArbolTemporal4=null;
				}

            }

            if (Objet == 12&& INICIO.Recolector > 0)
            {
                INICIO.Recolector--;
                if (INICIO.Recolector <= 0)
                {
					INICIO.Recolector = 0;
					Objet = 0;
                }
				if (INICIO.HUIRs== li)
				{
					INICIO.HUIRstop = true;
					INICIO.HUIRs=false;
					INICIO.ArbolTemporal=null;
					INICIO.ArbolTemporal2=null;
					INICIO.ArbolTemporal3=null;
					INICIO.ArbolTemporal4=null;
				}
            }

            // Both resets run for every spawn that gets this far, so each later Bola call needs a
            // fresh Objet from a setter.
            Mover = false;
            Objet = 0;
        }
    }

    /// <summary>
    /// Each All* method reads the count once and calls Bola that many times. Objet is set again
    /// inside the loop because Bola resets it to 0. For example, INICIO.Arqueros = 3 gives three
    /// calls, and the count falls to 2, 1 and then 0. A count of 0 or less makes no call.
    /// </summary>
    public virtual void AllArqueros()
    {
		int r =INICIO.Arqueros;
		for(int i=0;i<r;i++)
		{
			Objet = 1;
			Mover = false;
			Bola();
		}
	}

    public virtual void AllMago1()
    {
		int r =INICIO.Mago1;
		for(int i=0;i<r;i++)
		{
			Objet = 2;
			Mover = false;
			Bola();
		}
	}

    public virtual void AllMago2()
    {
		int r =INICIO.Mago2;
		for(int i=0;i<r;i++)
		{
			Objet = 3;
			Mover = false;
			Bola();
		}
	}

    public virtual void AllGuerreros()
    {
		int r =INICIO.Guerreros;
		for(int i=0;i<r;i++)
		{
			Objet = 4;
			Mover = false;
			Bola();
		}
	}

    public virtual void AllPikeros()
    {
		int r =INICIO.Pikeros;
		for(int i=0;i<r;i++)
		{
			Objet = 5;
			Mover = false;
			Bola();
		}
	}

    public virtual void AllAssasin()
    {
		int r =INICIO.Assasin;
		for(int i=0;i<r;i++)
		{
			Objet = 6;
			Mover = false;
			Bola();
		}
	}
    public virtual void AllCaballero()
    {
		int r =INICIO.Caballero;
		for(int i=0;i<r;i++)
		{
			Objet = 7;
			Mover = false;
			Bola();
		}
	}

    public virtual void AllCaballero2()
    {
		int r =INICIO.Caballero2;
		for(int i=0;i<r;i++)
		{
			Objet = 8;
			Mover = false;
			Bola();
		}
	}

    public virtual void AllCatapulta()
    {
		int r =INICIO.Catapulta;
		for(int i=0;i<r;i++)
		{
			Objet = 11;
			Mover = false;
			Bola();
		}
	}
    public virtual void AllCannon()
    {
		int r =INICIO.Cannon;
		for(int i=0;i<r;i++)
		{
			Objet = 13;
			Mover = false;
			Bola();
		}
	}
}

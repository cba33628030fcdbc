/*
 * Tracks the health of a building or unit. Start adds a bonus to Energia scaled by
 * INICIO.CENTROCIUDAD, and hits from enemy weapons lower it and rescale the health bar. When
 * health runs out, the object copies its building level into a saved INICIO field, zeroes the live
 * one, spawns EXPLO and destroys itself. INICIO.Play21 is raised in Start and lowered on that
 * destruction.
 */
using UnityEngine;
using System.Collections;

public class ConstrucPlayer : MonoBehaviour {

   
    public float Vel = 5;

    public float Energia = 5;

    private Animator Anix;

    int Obj;

    private float EnergiaTemp = 5;

    bool Corre = false;

    Quaternion rot = Quaternion.identity;

    int VelNul = 0;

    int Distancia = 0;

    private GameObject ObjTemp;

    public GameObject Barra;

    public GameObject BarraTodo;

    public GameObject EXPLO;

    public GameObject WacthTower;

    private bool Selec;

    public bool Edificio;


  


    // Use this for initialization
   IEnumerator Start () {


        // Pins the object to height 4.4 while keeping its x and z.
        this.gameObject.transform.position = new Vector3(this.gameObject.transform.position.x, 4.4f, this.gameObject.transform.position.z);

        INICIO.Play21 += 1;

        if (Edificio)
        {

                // With CENTROCIUDAD 2 and the default Energia of 5, a building starts at 5 + 25 *
                // 3 = 80 and anything else at 5 + 175 * 3 = 530. EnergiaTemp keeps this as the
                // full-health value for the bar.
                Energia = Energia + (25 * (INICIO.CENTROCIUDAD + 1));
                EnergiaTemp = Energia;

        }
        else
        {           

                Energia = Energia + (175 * (INICIO.CENTROCIUDAD + 1));
          EnergiaTemp = Energia;

        }
        BarraTodo.SetActive(false);

        INICIO.DenominacionPlayer++;
        yield return new WaitForSeconds(0.04f);

	}
	
	// Update is called once per frame

	void Update () {



        // Only the object named "CargaPlayers" takes this bonus. Clearing INICIO.MEJOR applies it
        // once each time the flag is raised, and resetting EnergiaTemp refills the bar.
        if (INICIO.MEJOR && this.gameObject.name == "CargaPlayers")
        {

            Energia = Energia + (175 * (INICIO.CENTROCIUDAD + 1));
            EnergiaTemp = Energia;

            INICIO.MEJOR = false;

        }




        if (INICIO.ENEMIGOS == 0)
        {

            BarraTodo.SetActive(false);
        }

        // While INICIO.Reset is set, the watchtower step below is skipped.
        if (INICIO.Reset)
        {


            return;

        }


        if (Energia > 0)
        {


            if (INICIO.CENTROCIUDAD >= 3 && WacthTower != null)
            {

                WacthTower.SetActive(true);



            }

          
        }
      





    }
    public void OnTriggerEnter(Collider other)
    {

        if ((other.name == "ARMAEne" || other.name == "ARMAEne2" || other.name == "ARMABolaEXP(Clone)") && Energia > 0)
        {

            if (other.name == "ARMAEne2" )
            {

                Energia -= 1;

            }


            if (other.name == "ARMABolaEXP")
            {

                Energia -= 10;

            }


            if (other.name == "ARMABolaEXP(Clone)" && this.gameObject.name != "Player Catapult(Clone)")
            {

                Energia -= 10;

            }

            // Every qualifying hit costs 1 on top of any extra. An explosive ball clone therefore
            // takes 11 from anything except the catapult, which loses only 1.
            Energia -= 1;


            BarraTodo.SetActive(true);

            // The bar's x scale is the remaining fraction of full health, for example 265 of 530
            // gives 0.5.
            float Var = Energia / EnergiaTemp;

            Vector3 SCALE = Barra.transform.localScale;

                SCALE.x = Var;

                Barra.transform.localScale = SCALE;

                   

            

        if (Energia <= 0)
        {
                // The level is copied before the live field is zeroed, so it survives in ASE, ALM,
                // MIN, BAR or MER while the live field reads 0.
                if (this.gameObject.name == "AserraderoX")
                {
                    INICIO.ASE = INICIO.CARPINTERO;
                    INICIO.CARPINTERO = 0;

                }


                if (this.gameObject.name == "AlmacenX")
                {
                    INICIO.ALM = INICIO.ALMACEN;
                    INICIO.ALMACEN = 0;

                }

                if (this.gameObject.name == "MinaX")
                {
                    INICIO.MIN = INICIO.HERRERO;
                    INICIO.HERRERO = 0;

                }

                if (this.gameObject.name == "BarraX")
                {
                    INICIO.BAR = INICIO.BARRACAS;
                    INICIO.BARRACAS = 0;

                }

                if (this.gameObject.name == "MercadoX")
                {
                    INICIO.MER = INICIO.TradeON;
                    INICIO.TradeON = 0;

                }




                GameObject expClone = Instantiate(EXPLO, gameObject.transform.position, rot) as GameObject;         
                // This decrement matches the increment in Start.
                INICIO.Play21 -= 1;


                Destroy(this.gameObject);



        }

        }





        if (other.tag == "Bullet")
        {

            if (ObjTemp != null)
            {
                if (ObjTemp.name == "Estructura")
                {

                    ObjTemp = other.gameObject;

                    this.transform.LookAt(ObjTemp.transform);


                    // Zeroing the x and z parts of the rotation after LookAt leaves a turn about
                    // the vertical axis, so the object faces the bullet without tilting.
                    Quaternion rotx = this.transform.rotation;

                    rotx.x = 0;

                    this.transform.rotation = rotx;


                    Quaternion rotz = this.transform.rotation;

                    rotz.z = 0;

                    this.transform.rotation = rotz;


                }
            }

        }


    }








}

/*
 * Runs the market screen. A buy spends 100 gold for 80 plus INICIO.TradeMejora of berries, iron or
 * wood, and a sale gives 100 gold for 120 minus TradeMejora of the same goods. Each trade first
 * checks that the paying stock is large enough and that the receiving stock will not pass
 * INICIO.AlmacenGeneral. If either check fails, it shows NoMoney or NoSpace and changes nothing.
 * The gold label is refreshed every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Comercio : MonoBehaviour {

    public GameObject NoMoney, NoSpace;
    public GameObject GOLD;


    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {

        // The market holds the game paused every frame while it is active; ar and INICIO.TradesOff
        // set the speed back when it is closed.
        Time.timeScale = 0;


        // Adding an empty string turns the gold amount into label text.
        GOLD.GetComponent<Text>().text = INICIO.Gold + "";


    }

    /// <summary>
    /// Both checks must pass before either stock changes. For example, with TradeMejora 20 and a
    /// cap of 500, holding 410 berries is refused with NoSpace, since 410 + 100 = 510 &gt; 500.
    /// </summary>
    public void CompraBaya()
    {
      
            if (INICIO.Gold >= 100)
            {

                // The cap is compared with the amount after the purchase, so a purchase that
                // exactly fills storage is accepted.
                if (INICIO.AlmacenGeneral >= INICIO.Baya + 80 + INICIO.TradeMejora)
                {

                    INICIO.Gold -= 100;
                    INICIO.Baya += 80 + INICIO.TradeMejora;

                }
                else
                {

                    NoSpace.SetActive(true);

                }


            }
            else
            {


                NoMoney.SetActive(true);

            }


    }


    public void CompraIron()
    {

      
            if (INICIO.Gold >= 100)
            {

                if (INICIO.AlmacenGeneral >= INICIO.Iron + 80 + INICIO.TradeMejora)
                {

                    INICIO.Gold -= 100;
                    INICIO.Iron += 80 + INICIO.TradeMejora;

                }
                else
                {

                    NoSpace.SetActive(true);

                }


            }
            else
            {


                NoMoney.SetActive(true);

            }


    
    }



    public void CompraMadera()
    {

            if (INICIO.Gold >= 100 )
            {

                if (INICIO.AlmacenGeneral >= INICIO.Wood + 80 + INICIO.TradeMejora)
                {

                    INICIO.Gold -= 100;
                    INICIO.Wood += 80 + INICIO.TradeMejora;

                }
                else
                {

                    NoSpace.SetActive(true);

                }


            }
            else
            {


                NoMoney.SetActive(true);

            }


    }

    public void VendeBaya ()
    {

            // A higher TradeMejora lowers the cost. With TradeMejora 20, a sale needs and removes
            // 100 berries. NoMoney is also shown when the goods fall short.
            if (INICIO.Baya >= 120- INICIO.TradeMejora )
            {

                // Gold is bound by the same storage cap as the goods.
                if (INICIO.AlmacenGeneral >= INICIO.Gold + 100 )
                {

                    INICIO.Gold += 100;
                    INICIO.Baya -= 120 - INICIO.TradeMejora;

                }
                else
                {

                    NoSpace.SetActive(true);

                }


            }
            else
            {


                NoMoney.SetActive(true);

            }


    }


    public void VendeIron()
    {

            if (INICIO.Iron >= 120 - INICIO.TradeMejora )
            {

                if (INICIO.AlmacenGeneral >= INICIO.Gold + 100)
                {

                    INICIO.Gold += 100;
                    INICIO.Iron -= 120 - INICIO.TradeMejora;

                }
                else
                {

                    NoSpace.SetActive(true);

                }


            }
            else
            {


                NoMoney.SetActive(true);

            }


    
    }



    public  void VendeMadera()
    {


       
            if (INICIO.Wood >= 120 - INICIO.TradeMejora)
            {

                if (INICIO.AlmacenGeneral >= INICIO.Gold + 100 )
                {

                    INICIO.Gold += 100;
                    INICIO.Wood -= 120 - INICIO.TradeMejora;

                }
                else
                {

                    NoSpace.SetActive(true);

                }


            }
            else
            {


                NoMoney.SetActive(true);

            }

        


    }

  
}

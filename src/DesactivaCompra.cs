/*
 * Runs the purchase and upgrade actions of a resource-spending economy on the shared static state
 * of INICIO: gold, wood, iron, berries (Baya), population, score (Puntos) and building, unit and
 * upgrade counters. Every priced action first checks that all its costs are affordable. Only if
 * they are does it add score, change the counters or flags, and subtract the costs, so a failed
 * check changes nothing except showing the NoMoney panel. Unit purchases, and the upgrade methods
 * named Mejora that also need free population, first check that Population exceeds Units and show
 * NoPopul otherwise. The CerrarError methods hide the two panels again.
 */
using System;
using UnityEngine;

[Serializable]
public class DesactivaCompra : MonoBehaviour
{
    #region Public Fields

    public GameObject Barracas;
    public GameObject[] Comprados;
    /// <summary>
    /// Panel switched on whenever a cost check fails, and also by the MejoraTorres methods when the
    /// tower level does not match. Within this class only CerrarError switches it off.
    /// </summary>
    public GameObject NoMoney;
    /// <summary>
    /// Panel switched on when Population is not greater than Units, meaning there is no free room
    /// for another unit. Within this class only CerrarError2 switches it off.
    /// </summary>
    public GameObject NoPopul;

    #endregion Public Fields

    #region Private Fields

    /// <summary>
    /// Scratch value used by ComporaEspacioAlmacen. It is recomputed at the start of each call, so
    /// a value left over from an earlier call never affects a purchase.
    /// </summary>
    private int Precio;
    /// <summary>
    /// Amount that ComporaEspacio adds to Population per purchase. Starting at 1, each purchase
    /// raises the next price by 27 gold.
    /// </summary>
    private int IND = 1;

    #endregion Private Fields

    #region Public Methods

    /// <summary>
    /// Ballistics upgrade ladder paid in gold and wood: 0→2→4→6→8, advancing at most one step per
    /// call. When Balistica is 8 or any value outside 0, 2, 4 and 6, no branch matches and the call
    /// does nothing, not even showing NoMoney.
    /// </summary>
    public virtual void AmejoraBalistica1()
    {
        // The nested else-if chain picks exactly one step from the current level, so one click can
        // never buy two levels.
        if (INICIO.Balistica == 0)
        {
            // Both resources are tested before either is subtracted, so an affordable gold cost
            // with too little wood leaves gold untouched.
            if (INICIO.Gold >= 1420 && INICIO.Wood >= 1300)
            {
                INICIO.Puntos++;
                INICIO.Balistica = 2;
                INICIO.Gold -= 1420;
                INICIO.Wood -= 1300;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            if (INICIO.Balistica == 2)
            {
                if (INICIO.Gold >= 1510 && INICIO.Wood >= 1330)
                {
                    INICIO.Puntos++;
                    INICIO.Balistica = 4;
                    INICIO.Gold -= 1510;
                    INICIO.Wood -= 1330;
                }
                else
                {
                    NoMoney.SetActive(true);
                }
            }
            else
            {
                if (INICIO.Balistica == 4)
                {
                    if (INICIO.Gold >= 1550 && INICIO.Wood >= 1360)
                    {
                        INICIO.Puntos++;
                        INICIO.Balistica = 6;
                        INICIO.Gold -= 1550;
                        INICIO.Wood -= 1360;
                    }
                    else
                    {
                        NoMoney.SetActive(true);
                    }
                }
                else
                {
                    if (INICIO.Balistica == 6)
                    {
                        // The final step costs 1000 more gold and 1000 more wood than the step
                        // before it (2550/2360 against 1550/1360).
                        if (INICIO.Gold >= 2550 && INICIO.Wood >= 2360)
                        {
                            INICIO.Puntos++;
                            INICIO.Balistica = 8;
                            INICIO.Gold -= 2550;
                            INICIO.Wood -= 2360;
                        }
                        else
                        {
                            NoMoney.SetActive(true);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Shield ladder in gold and wood from 0 to 12 in steps of 2, six purchases in all. Buying the
    /// full ladder costs 420+510+550+640+1640+2640 = 6400 gold and 300+330+360+500+1500+2500 = 5490
    /// wood.
    /// </summary>
    public virtual void AmejoraEscudo1()
    {
        if (INICIO.Shield == 0)
        {
            if (INICIO.Gold >= 420 && INICIO.Wood >= 300)
            {
                INICIO.Puntos++;
                INICIO.Shield = 2;
                INICIO.Gold -= 420;
                INICIO.Wood -= 300;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            if (INICIO.Shield == 2)
            {
                if (INICIO.Gold >= 510 && INICIO.Wood >= 330)
                {
                    INICIO.Puntos++;
                    INICIO.Shield = 4;
                    INICIO.Gold -= 510;
                    INICIO.Wood -= 330;
                }
                else
                {
                    NoMoney.SetActive(true);
                }
            }
            else
            {
                if (INICIO.Shield == 4)
                {
                    if (INICIO.Gold >= 550 && INICIO.Wood >= 360)
                    {
                        INICIO.Puntos++;
                        INICIO.Shield = 6;
                        INICIO.Gold -= 550;
                        INICIO.Wood -= 360;
                    }
                    else
                    {
                        NoMoney.SetActive(true);
                    }
                }
                else
                {
                    if (INICIO.Shield == 6)
                    {
                        if (INICIO.Gold >= 640 && INICIO.Wood >= 500)
                        {
                            INICIO.Puntos++;
                            INICIO.Shield = 8;
                            INICIO.Gold -= 640;
                            INICIO.Wood -= 500;
                        }
                        else
                        {
                            NoMoney.SetActive(true);
                        }
                    }
                    else
                    {
                        if (INICIO.Shield == 8)
                        {
                            // The last two steps jump by 1000 each (640→1640→2640 gold), unlike
                            // the small increments of the earlier steps.
                            if (INICIO.Gold >= 1640 && INICIO.Wood >= 1500)
                            {
                                INICIO.Puntos++;
                                INICIO.Shield = 10;
                                INICIO.Gold -= 1640;
                                INICIO.Wood -= 1500;
                            }
                            else
                            {
                                NoMoney.SetActive(true);
                            }
                        }
                        else
                        {
                            // At Shield 12, or any value that is not one of the even steps below
                            // it, nothing happens and no panel appears.
                            if (INICIO.Shield == 10)
                            {
                                if (INICIO.Gold >= 2640 && INICIO.Wood >= 2500)
                                {
                                    INICIO.Puntos++;
                                    INICIO.Shield = 12;
                                    INICIO.Gold -= 2640;
                                    INICIO.Wood -= 2500;
                                }
                                else
                                {
                                    NoMoney.SetActive(true);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sword ladder paid in gold and iron, 0 to 12 in six steps. The full ladder costs
    /// 520+650+720+800+1800+2800 = 7290 gold and 350+400+420+600+1600+2600 = 5970 iron.
    /// </summary>
    public virtual void AmejoraEspada1()
    {
        if (INICIO.Sword == 0)
        {
            if (INICIO.Gold >= 520 && INICIO.Iron >= 350)
            {
                INICIO.Puntos++;
                INICIO.Sword = 2;
                // The two subtractions are independent, so subtracting iron before gold gives the
                // same result as the reverse order.
                INICIO.Iron -= 350;
                INICIO.Gold -= 520;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            if (INICIO.Sword == 2)
            {
                if (INICIO.Gold >= 650 && INICIO.Iron >= 400)
                {
                    INICIO.Puntos++;
                    INICIO.Sword = 4;
                    INICIO.Iron -= 400;
                    INICIO.Gold -= 650;
                }
                else
                {
                    NoMoney.SetActive(true);
                }
            }
            else
            {
                if (INICIO.Sword == 4)
                {
                    if (INICIO.Gold >= 720 && INICIO.Iron >= 420)
                    {
                        INICIO.Puntos++;
                        INICIO.Sword = 6;
                        INICIO.Iron -= 420;
                        INICIO.Gold -= 720;
                    }
                    else
                    {
                        NoMoney.SetActive(true);
                    }
                }
                else
                {
                    if (INICIO.Sword == 6)
                    {
                        if (INICIO.Gold >= 800 && INICIO.Iron >= 600)
                        {
                            INICIO.Puntos++;
                            INICIO.Sword = 8;
                            INICIO.Iron -= 600;
                            INICIO.Gold -= 800;
                        }
                        else
                        {
                            NoMoney.SetActive(true);
                        }
                    }
                    else
                    {
                        if (INICIO.Sword == 8)
                        {
                            if (INICIO.Gold >= 1800 && INICIO.Iron >= 1600)
                            {
                                INICIO.Puntos++;
                                INICIO.Sword = 10;
                                INICIO.Iron -= 1600;
                                INICIO.Gold -= 1800;
                            }
                            else
                            {
                                NoMoney.SetActive(true);
                            }
                        }
                        else
                        {
                            // Level 12 is the top: a call at 12 matches no branch and returns
                            // silently.
                            if (INICIO.Sword == 10)
                            {
                                if (INICIO.Gold >= 2800 && INICIO.Iron >= 2600)
                                {
                                    INICIO.Puntos++;
                                    INICIO.Sword = 12;
                                    INICIO.Iron -= 2600;
                                    INICIO.Gold -= 2800;
                                }
                                else
                                {
                                    NoMoney.SetActive(true);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Arrow ladder paid in wood and iron with no gold, 0 to 12 in six steps. The full ladder costs
    /// 320+420+520+600+1600+2600 = 6060 wood and 220+270+350+420+1420+2420 = 5100 iron.
    /// </summary>
    public virtual void AmejoraFlecha1()
    {
        if (INICIO.Arrow == 0)
        {
            if (INICIO.Wood >= 320 && INICIO.Iron >= 220)
            {
                INICIO.Puntos++;
                INICIO.Arrow = 2;
                INICIO.Iron -= 220;
                INICIO.Wood -= 320;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            if (INICIO.Arrow == 2)
            {
                if (INICIO.Wood >= 420 && INICIO.Iron >= 270)
                {
                    INICIO.Puntos++;
                    INICIO.Arrow = 4;
                    INICIO.Iron -= 270;
                    INICIO.Wood -= 420;
                }
                else
                {
                    NoMoney.SetActive(true);
                }
            }
            else
            {
                if (INICIO.Arrow == 4)
                {
                    if (INICIO.Wood >= 520 && INICIO.Iron >= 350)
                    {
                        INICIO.Puntos++;
                        INICIO.Arrow = 6;
                        INICIO.Iron -= 350;
                        INICIO.Wood -= 520;
                    }
                    else
                    {
                        NoMoney.SetActive(true);
                    }
                }
                else
                {
                    if (INICIO.Arrow == 6)
                    {
                        if (INICIO.Wood >= 600 && INICIO.Iron >= 420)
                        {
                            INICIO.Puntos++;
                            INICIO.Arrow = 8;
                            INICIO.Iron -= 420;
                            INICIO.Wood -= 600;
                        }
                        else
                        {
                            NoMoney.SetActive(true);
                        }
                    }
                    else
                    {
                        if (INICIO.Arrow == 8)
                        {
                            if (INICIO.Wood >= 1600 && INICIO.Iron >= 1420)
                            {
                                INICIO.Puntos++;
                                INICIO.Arrow = 10;
                                INICIO.Iron -= 1420;
                                INICIO.Wood -= 1600;
                            }
                            else
                            {
                                NoMoney.SetActive(true);
                            }
                        }
                        else
                        {
                            if (INICIO.Arrow == 10)
                            {
                                if (INICIO.Wood >= 2600 && INICIO.Iron >= 2420)
                                {
                                    INICIO.Puntos++;
                                    INICIO.Arrow = 12;
                                    INICIO.Iron -= 2420;
                                    INICIO.Wood -= 2600;
                                }
                                else
                                {
                                    NoMoney.SetActive(true);
                                }
                            }
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Magic ladder paid in gold and iron. Its first step costs the same as the Sword's first step
    /// (520/350), and later steps rise by 100/100 until the last. The full ladder costs 5120 gold
    /// and 4100 iron.
    /// </summary>
    public virtual void AmejorMagia1()
    {
        if (INICIO.Magic == 0)
        {
            if (INICIO.Gold >= 520 && INICIO.Iron >= 350)
            {
                INICIO.Puntos++;
                INICIO.Magic = 2;
                INICIO.Gold -= 520;
                INICIO.Iron -= 350;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            if (INICIO.Magic == 2)
            {
                if (INICIO.Gold >= 620 && INICIO.Iron >= 450)
                {
                    INICIO.Puntos++;
                    INICIO.Magic = 4;
                    INICIO.Gold -= 620;
                    INICIO.Iron -= 450;
                }
                else
                {
                    NoMoney.SetActive(true);
                }
            }
            else
            {
                if (INICIO.Magic == 4)
                {
                    if (INICIO.Gold >= 720 && INICIO.Iron >= 550)
                    {
                        INICIO.Puntos++;
                        INICIO.Magic = 6;
                        INICIO.Gold -= 720;
                        INICIO.Iron -= 550;
                    }
                    else
                    {
                        NoMoney.SetActive(true);
                    }
                }
                else
                {
                    if (INICIO.Magic == 6)
                    {
                        if (INICIO.Gold >= 820 && INICIO.Iron >= 650)
                        {
                            INICIO.Puntos++;
                            INICIO.Magic = 8;
                            INICIO.Gold -= 820;
                            INICIO.Iron -= 650;
                        }
                        else
                        {
                            NoMoney.SetActive(true);
                        }
                    }
                    else
                    {
                        if (INICIO.Magic == 8)
                        {
                            if (INICIO.Gold >= 920 && INICIO.Iron >= 750)
                            {
                                INICIO.Puntos++;
                                INICIO.Magic = 10;
                                INICIO.Gold -= 920;
                                INICIO.Iron -= 750;
                            }
                            else
                            {
                                NoMoney.SetActive(true);
                            }
                        }
                        else
                        {
                            if (INICIO.Magic == 10)
                            {
                                // The final step jumps to 1520/1350, 600 above the step before it.
                                if (INICIO.Gold >= 1520 && INICIO.Iron >= 1350)
                                {
                                    INICIO.Puntos++;
                                    INICIO.Magic = 12;
                                    INICIO.Gold -= 1520;
                                    INICIO.Iron -= 1350;
                                }
                                else
                                {
                                    NoMoney.SetActive(true);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Hides the NoMoney panel. No resource or counter is touched, so closing it retries nothing.
    /// </summary>
    public virtual void CerrarError()
    {
        NoMoney.SetActive(false);
    }

    /// <summary>
    /// Hides the NoPopul panel, the counterpart of CerrarError for the population check.
    /// </summary>
    public virtual void CerrarError2()
    {
        NoPopul.SetActive(false);
    }
    /// <summary>
    /// Buys a tower for wood, iron and gold, giving 11 points and setting GeneTOWER. Nothing here
    /// checks TOWER or GeneTOWER, so it can be bought again whenever the resources suffice.
    /// </summary>
    public virtual void COMPRATORRES()
    {
        if (INICIO.Wood >= 420 && INICIO.Iron >= 270 && INICIO.Gold >= 135)
        {
            INICIO.Puntos += 11;
            INICIO.Iron -= 270;
            INICIO.Wood -= 420;
            INICIO.Gold -= 135;
            INICIO.GeneTOWER = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Buys a storehouse for 50 wood and 5 points. It sets GeneTOWER2 and resets Almacx.
    /// </summary>
    public virtual void CompraAlmacen()
    {
        if (INICIO.Wood >= 50)
        {
            INICIO.Puntos += 5;
            // The +100 storage bonus applies only while AlmacenGeneral is at most 65. For example,
            // 60 becomes 160, but 70 stays 70 (the wood is still spent).
            if (INICIO.AlmacenGeneral <= 65)
            {
                INICIO.AlmacenGeneral += 100;
            }
            // ALM is added into ALMACEN along with the new building and then cleared. For example,
            // ALMACEN 2 with ALM 3 becomes 6, and ALM becomes 0.
            INICIO.ALMACEN = (INICIO.ALMACEN + INICIO.ALM) + 1;
            INICIO.ALM = 0;
            INICIO.Almacx = 0;
            INICIO.GeneTOWER2 = true;
            INICIO.Wood -= 50;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Unlocks the Archery flag for iron and wood. It still requires free population even though it
    /// adds no unit counter.
    /// </summary>
    public virtual void CompraArqueroMejora()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Iron >= 20 && INICIO.Wood >= 100)
            {
                INICIO.Puntos++;
                INICIO.Iron -= 20;
                INICIO.Wood -= 100;
                INICIO.Archery = true;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }

    /// <summary>
    /// Recruits an archer. Arqueros and ArquerosT both rise by one. Units is read here but not
    /// changed by this class.
    /// </summary>
    public virtual void CompraArquero()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Baya >= 40 && INICIO.Wood >= 10)
            {
                INICIO.Puntos++;
                INICIO.Arqueros++;
                INICIO.ArquerosT++;
                INICIO.Baya -= 40;
                INICIO.Wood -= 10;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }

    /// <summary>
    /// Recruits an assassin for berries and gold, raising both Assasin and AssasinT.
    /// </summary>
    public virtual void CompraAssasin1()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Baya >= 120 && INICIO.Gold >= 40)
            {
                INICIO.Puntos++;
                INICIO.Assasin++;
                INICIO.AssasinT++;
                INICIO.Baya -= 120;
                INICIO.Gold -= 40;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }
    /// <summary>
    /// Buys barracks for wood and iron. It folds BAR into BARRACAS the same way CompraAlmacen folds
    /// ALM (BARRACAS + BAR + 1), then clears BAR and Barrax and sets GeneTOWER2.
    /// </summary>
    public virtual void CompraBarracas()
    {
        if (INICIO.Wood >= 150 && INICIO.Iron >= 40)
        {
            INICIO.Puntos += 5;
            INICIO.BARRACAS = (INICIO.BARRACAS + INICIO.BAR) + 1;
            INICIO.BAR = 0;
            INICIO.Barrax = 0;
            INICIO.GeneTOWER2 = true;
            INICIO.Iron -= 40;
            INICIO.Wood -= 150;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Recruits a Caballero2 for iron and gold, raising both Caballero2 and Caballero2T.
    /// </summary>
    public virtual void CompraCaballero2()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Iron >= 70 && INICIO.Gold >= 90)
            {
                INICIO.Puntos++;
                INICIO.Caballero2++;
                INICIO.Caballero2T++;
                INICIO.Iron -= 70;
                INICIO.Gold -= 90;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }

    /// <summary>
    /// Recruits into the Caballero counters (not Caballero2) for berries and iron.
    /// </summary>
    public virtual void CompraCaballerox()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Baya >= 30 && INICIO.Iron >= 70)
            {
                INICIO.Puntos++;
                INICIO.Caballero++;
                INICIO.CaballeroT++;
                INICIO.Baya -= 30;
                INICIO.Iron -= 70;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }

    /// <summary>
    /// Hires a carpenter worker for berries and iron. Unlike the soldier purchases, only one
    /// counter (Carpintero) rises.
    /// </summary>
    public virtual void CompraCarpintero()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Baya >= 35 && INICIO.Iron >= 10)
            {
                INICIO.Puntos++;
                INICIO.Iron -= 10;
                INICIO.Baya -= 35;
                INICIO.Carpintero++;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }

    /// <summary>
    /// Builds a carpentry (CARPINTERO) for wood and iron. It folds ASE in as CARPINTERO + ASE + 1,
    /// then clears ASE and Aserrx.
    /// </summary>
    public virtual void CompraCarpinteros()
    {
        if (INICIO.Wood >= 150 && INICIO.Iron >= 20)
        {
            INICIO.Puntos += 5;
            INICIO.CARPINTERO = (INICIO.CARPINTERO + INICIO.ASE) + 1;
            INICIO.ASE = 0;
            INICIO.Aserrx = 0;
            INICIO.GeneTOWER2 = true;
            INICIO.Iron -= 20;
            INICIO.Wood -= 150;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// First of four carpentry upgrades costing 100, 300, 650 and 1230 gold. Each adds one to
    /// CARPINTERO and resets Aserrx. None checks which tiers were already bought, so any tier can
    /// be bought in any order or more than once.
    /// </summary>
    public virtual void CompraCarpinterosMejoras()
    {
        if (INICIO.Gold >= 100)
        {
            INICIO.Puntos += 5;
            INICIO.CARPINTERO++;
            INICIO.Aserrx = 0;
            INICIO.GeneTOWER2 = true;
            INICIO.Gold -= 100;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    public virtual void CompraCarpinterosMejoras2()
    {
        if (INICIO.Gold >= 300)
        {
            INICIO.Puntos += 5;
            INICIO.CARPINTERO++;
            INICIO.Aserrx = 0;
            INICIO.GeneTOWER2 = true;
            INICIO.Gold -= 300;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    public virtual void CompraCarpinterosMejoras3()
    {
        if (INICIO.Gold >= 650)
        {
            INICIO.Puntos += 5;
            INICIO.CARPINTERO++;
            INICIO.Aserrx = 0;
            INICIO.GeneTOWER2 = true;
            INICIO.Gold -= 650;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    public virtual void CompraCarpinterosMejoras4()
    {
        if (INICIO.Gold >= 1230)
        {
            INICIO.Puntos += 5;
            INICIO.CARPINTERO++;
            INICIO.Aserrx = 0;
            INICIO.GeneTOWER2 = true;
            INICIO.Gold -= 1230;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Recruits a cannon for wood and iron, raising Cannon and CannonT.
    /// </summary>
    public virtual void CompraCannon1()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Wood >= 480 && INICIO.Iron >= 360)
            {
                INICIO.Puntos++;
                INICIO.Cannon++;
                INICIO.CannonT++;
                INICIO.Wood -= 480;
                INICIO.Iron -= 360;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }
    /// <summary>
    /// Recruits a catapult for wood and iron, raising Catapulta and CatapultaT.
    /// </summary>
    public virtual void CompraCatapulta()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Wood >= 280 && INICIO.Iron >= 165)
            {
                INICIO.Puntos++;
                INICIO.Catapulta++;
                INICIO.CatapultaT++;
                INICIO.Wood -= 280;
                INICIO.Iron -= 165;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }
    /// <summary>
    /// First town-centre level: 15 points and +50 storage. It sets Archery, the same flag
    /// CompraArqueroMejora sets, and sets MEJOR.
    /// </summary>
    public virtual void CompraCentroC()
    {
        if (INICIO.Gold >= 100 && INICIO.Wood >= 200)
        {
            INICIO.Puntos += 15;
            INICIO.AlmacenGeneral += 50;
            INICIO.CENTROCIUDAD += 1;
            INICIO.Archery = true;
            INICIO.Gold -= 100;
            INICIO.Wood -= 200;
            INICIO.MEJOR = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// CompraCentroC10, 11 and 12 each add 85 points and 200 storage but set no unit flag. Their
    /// costs rise by 1000 of each resource per level (12400/16200/13500 here).
    /// </summary>
    public virtual void CompraCentroC10()
    {
        if (INICIO.Gold >= 12400 && INICIO.Wood >= 16200 && INICIO.Iron >= 13500)
        {
            // No check on CENTROCIUDAD: the level count comes only from how many of these methods
            // succeed, whatever their order.
            INICIO.Puntos += 85;
            INICIO.AlmacenGeneral += 200;
            INICIO.CENTROCIUDAD += 1;
            INICIO.Gold -= 12400;
            INICIO.Wood -= 16200;
            INICIO.Iron -= 13500;
            INICIO.MEJOR = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    public virtual void CompraCentroC11()
    {
        if (INICIO.Gold >= 13400 && INICIO.Wood >= 17200 && INICIO.Iron >= 14500)
        {
            INICIO.Puntos += 85;
            INICIO.AlmacenGeneral += 200;
            INICIO.CENTROCIUDAD += 1;
            INICIO.Gold -= 13400;
            INICIO.Wood -= 17200;
            INICIO.Iron -= 14500;
            INICIO.MEJOR = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    public virtual void CompraCentroC12()
    {
        if (INICIO.Gold >= 14400 && INICIO.Wood >= 18200 && INICIO.Iron >= 15500)
        {
            INICIO.Puntos += 85;
            INICIO.AlmacenGeneral += 200;
            INICIO.CENTROCIUDAD += 1;
            INICIO.Gold -= 14400;
            INICIO.Wood -= 18200;
            INICIO.Iron -= 15500;
            INICIO.MEJOR = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Second town-centre level: the first to also cost iron. It sets Pikeman, the same flag
    /// CompraPikeroMejora sets.
    /// </summary>
    public virtual void CompraCentroC2()
    {
        if (INICIO.Gold >= 600 && INICIO.Wood >= 800 && INICIO.Iron >= 400)
        {
            INICIO.Puntos += 25;
            INICIO.AlmacenGeneral += 75;
            INICIO.CENTROCIUDAD += 1;
            INICIO.Pikeman = true;
            INICIO.Gold -= 600;
            INICIO.Wood -= 800;
            INICIO.Iron -= 400;
            INICIO.MEJOR = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Town-centre level adding 85 storage and setting CaballeroX.
    /// </summary>
    public virtual void CompraCentroC3()
    {
        if (INICIO.Gold >= 1600 && INICIO.Wood >= 1700 && INICIO.Iron >= 1200)
        {
            INICIO.Puntos += 35;
            INICIO.AlmacenGeneral += 85;
            INICIO.CENTROCIUDAD += 1;
            INICIO.CaballeroX = true;
            INICIO.Gold -= 1600;
            INICIO.Wood -= 1700;
            INICIO.Iron -= 1200;
            INICIO.MEJOR = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Town-centre level setting Wizar, the same flag CompraMago1Mejora sets.
    /// </summary>
    public virtual void CompraCentroC4()
    {
        if (INICIO.Gold >= 2300 && INICIO.Wood >= 2900 && INICIO.Iron >= 2550)
        {
            INICIO.Puntos += 45;
            INICIO.AlmacenGeneral += 125;
            INICIO.CENTROCIUDAD += 1;
            INICIO.Wizar = true;
            INICIO.Gold -= 2300;
            INICIO.Wood -= 2900;
            INICIO.Iron -= 2550;
            INICIO.MEJOR = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Town-centre level adding 125 storage, the same as the previous level, and setting
    /// CatapultaX.
    /// </summary>
    public virtual void CompraCentroC5()
    {
        if (INICIO.Gold >= 3740 && INICIO.Wood >= 4850 && INICIO.Iron >= 5160)
        {
            INICIO.Puntos += 55;
            INICIO.AlmacenGeneral += 125;
            INICIO.CENTROCIUDAD += 1;
            INICIO.CatapultaX = true;
            INICIO.Gold -= 3740;
            INICIO.Wood -= 4850;
            INICIO.Iron -= 5160;
            INICIO.MEJOR = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Town-centre level with the first 200 storage bonus; it sets CannonX.
    /// </summary>
    public virtual void CompraCentroC6()
    {
        if (INICIO.Gold >= 4000 && INICIO.Wood >= 7000 && INICIO.Iron >= 5000)
        {
            INICIO.Puntos += 65;
            INICIO.AlmacenGeneral += 200;
            INICIO.CENTROCIUDAD += 1;
            INICIO.CannonX = true;
            INICIO.Gold -= 4000;
            INICIO.Wood -= 7000;
            INICIO.Iron -= 5000;
            INICIO.MEJOR = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Town-centre level setting AssasinX.
    /// </summary>
    public virtual void CompraCentroC7()
    {
        if (INICIO.Gold >= 7700 && INICIO.Wood >= 10720 && INICIO.Iron >= 8500)
        {
            INICIO.Puntos += 75;
            INICIO.AlmacenGeneral += 200;
            INICIO.CENTROCIUDAD += 1;
            INICIO.AssasinX = true;
            INICIO.Gold -= 7700;
            INICIO.Wood -= 10720;
            INICIO.Iron -= 8500;
            INICIO.MEJOR = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Town-centre level setting Caballero2X.
    /// </summary>
    public virtual void CompraCentroC8()
    {
        if (INICIO.Gold >= 10400 && INICIO.Wood >= 14200 && INICIO.Iron >= 11500)
        {
            INICIO.Puntos += 85;
            INICIO.AlmacenGeneral += 200;
            INICIO.CENTROCIUDAD += 1;
            INICIO.Caballero2X = true;
            INICIO.Gold -= 10400;
            INICIO.Wood -= 14200;
            INICIO.Iron -= 11500;
            INICIO.MEJOR = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Town-centre level setting Mago2X. From here the levels differ only in cost.
    /// </summary>
    public virtual void CompraCentroC9()
    {
        if (INICIO.Gold >= 11400 && INICIO.Wood >= 15200 && INICIO.Iron >= 12500)
        {
            INICIO.Puntos += 85;
            INICIO.AlmacenGeneral += 200;
            INICIO.CENTROCIUDAD += 1;
            INICIO.Mago2X = true;
            INICIO.Gold -= 11400;
            INICIO.Wood -= 15200;
            INICIO.Iron -= 12500;
            INICIO.MEJOR = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Buys one more population slot for 12 points. The price scales with the current Population.
    /// </summary>
    public virtual void ComporaEspacio()
    {
        // With Population 10 the price is 270 gold; after the purchase Population is 11 and the
        // next price is 297.
        if (INICIO.Gold >= INICIO.Population * 27)
        {
            INICIO.Puntos += 12;
            INICIO.Gold -= INICIO.Population * 27;
            // Population grows by IND: room for one more unit, so the price rises by 27 each time.
            INICIO.Population += IND;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Buys storage space with the same amount Precio of both wood and iron: the price Barraca shows,
    /// AlmacenGeneral / 3.
    /// </summary>
    public virtual void ComporaEspacioAlmacen()
    {
        Precio = INICIO.AlmacenGeneral / 3;
        // Integer division rounds down. For example, AlmacenGeneral 300 gives Precio 100 wood and
        // 100 iron, and 301 also gives 100.
        if (INICIO.Wood >= Precio && INICIO.Iron >= Precio)
        {
            INICIO.Puntos += 23;
            INICIO.NAlm += 1;
            INICIO.Wood -= Precio;
            INICIO.Iron -= Precio;
            // Storage grows by 33 × (NIVEL + 3), converted back to int. For example, with NIVEL 2
            // it grows by 165, so 300 becomes 465 and the next Precio is 155.
            INICIO.AlmacenGeneral = (int)(INICIO.AlmacenGeneral + (33 * (INICIO.NIVEL + 3)));
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Adds a forge with no cost, no score and no panel.
    /// </summary>
    public virtual void CompraForja()
    {
        INICIO.FORJA++;
    }

    /// <summary>
    /// Recruits a warrior for berries and iron, raising both Guerreros and GuerrerosT.
    /// </summary>
    public virtual void CompraGuerreros()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Baya >= 40 && INICIO.Iron >= 15)
            {
                INICIO.Puntos++;
                INICIO.Guerreros++;
                INICIO.GuerrerosT++;
                INICIO.Baya -= 40;
                INICIO.Iron -= 15;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }

    /// <summary>
    /// Builds a smithy for 120 wood. It works like CompraAlmacen but with a higher storage cap and
    /// with MIN and Minax as its pending and reset counters.
    /// </summary>
    public virtual void CompraHerreros()
    {
        if (INICIO.Wood >= 120)
        {
            INICIO.Puntos += 5;
            // The +100 applies only while AlmacenGeneral is at most 165. For example, 160 becomes
            // 260, while 170 stays unchanged.
            if (INICIO.AlmacenGeneral <= 165)
            {
                INICIO.AlmacenGeneral += 100;
            }
            // MIN is folded in and cleared. For example, HERRERO 1 with MIN 2 becomes 4.
            INICIO.HERRERO = (INICIO.HERRERO + INICIO.MIN) + 1;
            INICIO.MIN = 0;
            INICIO.Minax = 0;
            INICIO.GeneTOWER2 = true;
            INICIO.Wood -= 120;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }
    /// <summary>
    /// Recruits a Mago1 for 60 berries and 25 gold, raising Mago1 and Mago1T.
    /// </summary>
    public virtual void CompraMago1()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Baya >= 60 && INICIO.Gold >= 25)
            {
                INICIO.Puntos++;
                INICIO.Mago1++;
                INICIO.Mago1T++;
                INICIO.Baya -= 60;
                INICIO.Gold -= 25;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }

    /// <summary>
    /// Unlocks Wizar for gold and berries. It requires free population but adds no unit.
    /// </summary>
    public virtual void CompraMago1Mejora()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Gold >= 250 && INICIO.Baya >= 90)
            {
                INICIO.Puntos++;
                INICIO.Gold -= 250;
                INICIO.Baya -= 90;
                INICIO.Wizar = true;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }

    /// <summary>
    /// Recruits a Mago2 for the same berries as Mago1 but 20 gold instead of 25.
    /// </summary>
    public virtual void CompraMago2()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Baya >= 60 && INICIO.Gold >= 20)
            {
                INICIO.Puntos++;
                INICIO.Mago2++;
                INICIO.Mago2T++;
                INICIO.Baya -= 60;
                INICIO.Gold -= 20;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }

    /// <summary>
    /// Hires a miner worker, raising only Minero.
    /// </summary>
    public virtual void CompraMinero()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Baya >= 25 && INICIO.Wood >= 15)
            {
                INICIO.Puntos++;
                INICIO.Wood -= 15;
                INICIO.Baya -= 25;
                INICIO.Minero++;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }

    /// <summary>
    /// First of four smithy upgrades at 100, 300, 650 and 1230 gold, each adding one to HERRERO.
    /// Unlike the carpentry upgrades, these do not reset Minax.
    /// </summary>
    public virtual void CompraMinerosMejoras()
    {
        if (INICIO.Gold >= 100)
        {
            INICIO.Puntos += 5;
            INICIO.HERRERO++;
            INICIO.GeneTOWER2 = true;
            INICIO.Gold -= 100;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    public virtual void CompraMinerosMejoras2()
    {
        if (INICIO.Gold >= 300)
        {
            INICIO.Puntos += 5;
            INICIO.HERRERO++;
            INICIO.GeneTOWER2 = true;
            INICIO.Gold -= 300;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    public virtual void CompraMinerosMejoras3()
    {
        if (INICIO.Gold >= 650)
        {
            INICIO.Puntos += 5;
            INICIO.HERRERO++;
            INICIO.GeneTOWER2 = true;
            INICIO.Gold -= 650;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    public virtual void CompraMinerosMejoras4()
    {
        if (INICIO.Gold >= 1230)
        {
            INICIO.Puntos += 5;
            INICIO.HERRERO++;
            INICIO.GeneTOWER2 = true;
            INICIO.Gold -= 1230;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Unlocks Pikeman for iron and wood. It needs free population but adds no unit.
    /// </summary>
    public virtual void CompraPikeroMejora()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Iron >= 40 && INICIO.Wood >= 150)
            {
                INICIO.Puntos++;
                INICIO.Iron -= 40;
                INICIO.Wood -= 150;
                INICIO.Pikeman = true;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }

    /// <summary>
    /// Recruits a pikeman for wood and iron, raising Pikeros and PikerosT.
    /// </summary>
    public virtual void CompraPikeros()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Wood >= 80 && INICIO.Iron >= 30)
            {
                INICIO.Puntos++;
                INICIO.Pikeros++;
                INICIO.PikerosT++;
                INICIO.Wood -= 80;
                INICIO.Iron -= 30;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }

    /// <summary>
    /// Hires a gatherer for berries and wood, the cheapest recruit here. Only Recolector rises.
    /// </summary>
    public virtual void CompraRecolector()
    {
        if (INICIO.Population > INICIO.Units)
        {
            if (INICIO.Baya >= 15 && INICIO.Wood >= 10)
            {
                INICIO.Puntos++;
                INICIO.Wood -= 10;
                INICIO.Baya -= 15;
                INICIO.Recolector++;
            }
            else
            {
                NoMoney.SetActive(true);
            }
        }
        else
        {
            NoPopul.SetActive(true);
        }
    }

    /// <summary>
    /// First of four storehouse upgrades at 100, 300, 650 and 1230 gold, each adding one to
    /// ALMACEN. They do not reset Almacx, unlike CompraAlmacen.
    /// </summary>
    public virtual void CompraRecolectoesrMejoras()
    {
        if (INICIO.Gold >= 100)
        {
            INICIO.Puntos += 5;
            INICIO.ALMACEN++;
            INICIO.GeneTOWER2 = true;
            INICIO.Gold -= 100;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    public virtual void CompraRecolectoesrMejoras2()
    {
        if (INICIO.Gold >= 300)
        {
            INICIO.Puntos += 5;
            INICIO.ALMACEN++;
            INICIO.GeneTOWER2 = true;
            INICIO.Gold -= 300;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    public virtual void CompraRecolectoesrMejoras3()
    {
        if (INICIO.Gold >= 650)
        {
            INICIO.Puntos += 5;
            INICIO.ALMACEN++;
            INICIO.GeneTOWER2 = true;
            INICIO.Gold -= 650;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    public virtual void CompraRecolectoesrMejoras4()
    {
        if (INICIO.Gold >= 1230)
        {
            INICIO.Puntos += 5;
            INICIO.ALMACEN++;
            INICIO.GeneTOWER2 = true;
            INICIO.Gold -= 1230;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Adds to UNIDADES with no cost, score or checks.
    /// </summary>
    public virtual void CompraUnidades()
    {
        INICIO.UNIDADES++;
    }

    /// <summary>
    /// First tower upgrade, allowed only when TOWER is 0. Each success adds 10 points, increments
    /// TOWER and sets GeneTOWER.
    /// </summary>
    public virtual void MejoraTorres1()
    {
        // The level test sits in the same condition as the costs, so a wrong TOWER value shows
        // NoMoney even when the resources are enough.
        if (INICIO.Wood >= 1320 && INICIO.Iron >= 1050 && INICIO.Gold >= 940 && INICIO.TOWER == 0)
        {
            INICIO.Puntos += 10;
            INICIO.TOWER++;
            INICIO.Iron -= 1050;
            INICIO.Wood -= 1320;
            INICIO.Gold -= 940;
            INICIO.GeneTOWER = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Each tower level costs 1000 more wood, iron and gold than the previous one and requires
    /// TOWER to equal the level just below.
    /// </summary>
    public virtual void MejoraTorres2()
    {
        if (INICIO.Wood >= 2320 && INICIO.Iron >= 2050 && INICIO.Gold >= 1940 && INICIO.TOWER == 1)
        {
            INICIO.Puntos += 10;
            INICIO.TOWER++;
            INICIO.Iron -= 2050;
            INICIO.Wood -= 2320;
            INICIO.Gold -= 1940;
            INICIO.GeneTOWER = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    public virtual void MejoraTorres3()
    {
        if (INICIO.Wood >= 3320 && INICIO.Iron >= 3050 && INICIO.Gold >= 2940 && INICIO.TOWER == 2)
        {
            INICIO.Puntos += 10;
            INICIO.TOWER++;
            INICIO.Iron -= 3050;
            INICIO.Wood -= 3320;
            INICIO.Gold -= 2940;
            INICIO.GeneTOWER = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    public virtual void MejoraTorres4()
    {
        if (INICIO.Wood >= 4320 && INICIO.Iron >= 4050 && INICIO.Gold >= 3940 && INICIO.TOWER == 3)
        {
            INICIO.Puntos += 10;
            INICIO.TOWER++;
            INICIO.Iron -= 4050;
            INICIO.Wood -= 4320;
            INICIO.Gold -= 3940;
            INICIO.GeneTOWER = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Last tower level: it brings TOWER to 5, and no method in this class accepts TOWER 5, so
    /// later tower upgrades all fail with NoMoney.
    /// </summary>
    public virtual void MejoraTorres5()
    {
        if (INICIO.Wood >= 5320 && INICIO.Iron >= 5050 && INICIO.Gold >= 4940 && INICIO.TOWER == 4)
        {
            INICIO.Puntos += 10;
            INICIO.TOWER++;
            INICIO.Iron -= 5050;
            INICIO.Wood -= 5320;
            INICIO.Gold -= 4940;
            INICIO.GeneTOWER = true;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    public virtual void Start()
    {
    }

    /// <summary>
    /// Activates trade for 750 gold and 5 points. It resets Mercax and sets GeneTOWER2.
    /// </summary>
    public virtual void TradeMejora()
    {
        if (INICIO.Gold >= 750)
        {
            INICIO.Mercax = 0;
            INICIO.GeneTOWER2 = true;
            INICIO.Puntos += 5;
            INICIO.TradeON = 1;
            INICIO.Gold -= 750;
            // A pending MER above 1 replaces the TradeON value of 1 and is then cleared. For
            // example, MER 3 gives TradeON 3 and MER 0, while MER 1 leaves TradeON at 1 and MER at
            // 1.
            if (INICIO.MER > 1)
            {
                INICIO.TradeON = INICIO.MER;
                INICIO.MER = 0;
            }
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }

    /// <summary>
    /// Sets TradeON to 2 and adds 30 to TradeMejora for 2300 gold. It does not check TradeON first,
    /// so it can run before TradeMejora and can be repeated, each time adding another 30.
    /// </summary>
    public virtual void TradeMejora2()
    {
        if (INICIO.Gold >= 2300)
        {
            INICIO.Puntos += 15;
            INICIO.TradeON = 2;
            INICIO.Gold -= 2300;
            INICIO.TradeMejora += 30;
        }
        else
        {
            NoMoney.SetActive(true);
        }
    }
    #endregion Public Methods
}

using System;
using System.Collections;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;
using Random = UnityEngine.Random;

[Serializable]
public class EnemigoBeta : MonoBehaviour
{
    private Animator Anix;
    public float Energia = 5f;
    private float EnergiaTemp = 5f;
    private int Obj;
    public float Vel = 5f;
    private Quaternion rot = Quaternion.identity;
    private bool Corre = false;
    public bool Golpea;
    public bool Arquero;
    public bool ArqueroTorre;
    public bool Cannon;
    public bool Catapulta;
    private bool Colis;
    private int Distancia;
    public int Vision = 35;
    public GameObject Barra;
    public GameObject BarraTodo;
    public GameObject EXPLO;
    public GameObject OBJETIVO;
    private GameObject ObjTemp;
    private bool Selec;
    public bool NoAnda;
    public bool Espera;
    private bool Muerto;
    private int VelNul;
    private bool Respuesta;
    private bool Contacto;
    private NavMeshAgent agent;

    public IEnumerator Start()
    {
        this.agent = this.GetComponent<NavMeshAgent>();
        // Energy scales in steps of five levels because of integer division. With base 5, NIVEL 0
        // to 4 gives 5, NIVEL 5 to 9 gives 10, NIVEL 10 gives 15.
        this.Energia = Energia * (int)((INICIO.NIVEL / 5) + 1);
        INICIO.Contar = ++INICIO.Contar;
        INICIO.ENEMIGOSRestar = ++INICIO.ENEMIGOSRestar;
        int num1;
        int num2 = num1 = 0;
        Vector3 position;
        // This snaps the spawn height to y = 0 while keeping x and z.
        Vector3 vector31 = position = this.transform.position;
        float num3;
        vector31.y = num3 = (float)num2;
        Vector3 vector32;
        this.transform.position = vector32 = vector31;
        BarraTodo.SetActive(false);
        // EnergiaTemp stores the full energy after scaling, and it is the denominator of the
        // health bar ratio.
        EnergiaTemp = Energia;
        float y;
        // This writes a raw value into the quaternion's y component rather than an angle. The
        // result is an unnormalized rotation that Unity normalizes, which gives a random initial
        // facing.
        float num4 = y = Random.Range(0.0f, 3.9f);
        Quaternion rotation;
        Quaternion quaternion1 = rotation = this.transform.rotation;
        float num5;
        quaternion1.y = num5 = num4;
        Quaternion quaternion2;
        this.transform.rotation = quaternion2 = quaternion1;
        Anix = (Animator)this.GetComponent(typeof(Animator));
        Anix.SetInteger("Estados", 0);
        agent.enabled = true;
        INICIO.Denominacion = ++INICIO.Denominacion;
        // The short wait comes before the first target pick, which reads INICIO.ObjetivoPlayer.
        // Distancia stays 0 until after this wait, so melee units keep 0 and stop within 6 units.
        yield return (object)new WaitForSeconds(0.04f);
        this.Analisis();
        if (ArqueroTorre)
            Distancia = (int)50;
        if (Arquero)
            Distancia = (int)20;
        if (Catapulta)
            Distancia = (int)50;
        if (Cannon)
            Distancia = (int)40;
    }

    public void Update()
    {
        // VelNul is 0 or 1 and gates movement. The agent keeps its path but moves only while
        // VelNul is 1.
        agent.speed = Vel * VelNul;
        if (INICIO.SelecUnity)
            OBJETIVO.SetActive(true);
        else
            OBJETIVO.SetActive(false);
        int del;
        Vector3 size;
        int num1;
        Vector3 vector30;
        int num2;
        Quaternion rotation1;
        int num3;
        Quaternion quaternion2;
        // While units are selectable the OBJETIVO collider is made 6 tall, and otherwise 2.
        if ((UnityEngine.Object)this.OBJETIVO != (UnityEngine.Object)null && (UnityEngine.Object)(BoxCollider)this.OBJETIVO.GetComponent(typeof(BoxCollider)) != (UnityEngine.Object)null)
            if (INICIO.SelecUnity)
            {
                del = (int)6;
                size = ((BoxCollider)this.OBJETIVO.GetComponent(typeof(BoxCollider))).size;
                float y;
                size.y = y = del;
                Vector3 vector40;
                ((BoxCollider)this.OBJETIVO.GetComponent(typeof(BoxCollider))).size = vector40 = size;
            }
            else
            {
                num1 = 2;
                vector30 = ((BoxCollider)this.OBJETIVO.GetComponent(typeof(BoxCollider))).size;
                float num4;
                vector30.y = num4 = (float)num1;
                Vector3 vector40;
                ((BoxCollider)this.OBJETIVO.GetComponent(typeof(BoxCollider))).size = vector40 = vector30;
            }
        if (EnergiaConstruccion.Atacado)
        {
            Vision = 100;
            INICIO.Vision = 1000;
        }
        // Nothing below runs during a reset or once energy is spent, so the unit freezes in place.
        if (INICIO.Reset || (double) this.Energia <= 0.0)
            return;
        // When the target has been destroyed, the unit idles and picks a new random player target
        // in the same frame.
        if ((UnityEngine.Object)this.ObjTemp == (UnityEngine.Object)null)
        {
            this.Anix.SetInteger("Estados", 0);
            this.VelNul = 0;
            this.Corre = false;
            this.Analisis();
        }
        else if ((double) Vector3.Distance(this.ObjTemp.transform.position, this.transform.position) <= (double) (Vision + INICIO.Vision))
        {
            this.agent.destination = this.ObjTemp.transform.position;
            if (this.Corre)
            {
                // This uses a 6-unit margin over the type range. For example, an archer with
                // Distancia 20 walks while 26 or more units away and attacks when closer.
                if ((double) Vector3.Distance(this.ObjTemp.transform.position, this.transform.position) >= (double) (6 + this.Distancia) && !this.NoAnda)
                {
                    this.Anix.SetInteger("Estados", 1);
                    this.VelNul = 1;
                }
                // Units flagged NoAnda do not chase an out-of-range target. They stop and retarget
                // instead.
                if ((double) Vector3.Distance(this.ObjTemp.transform.position, this.transform.position) >= (double) (6 + this.Distancia) && this.NoAnda)
                {
                    this.Anix.SetInteger("Estados", 0);
                    this.VelNul = 0;
                    this.Corre = false;
                    this.Analisis();
                    return;
                }
                // Cannons and catapults within 20 units go idle instead of attacking, which gives
                // them a minimum range.
                if ((Cannon || Catapulta) && (double) Vector3.Distance(this.ObjTemp.transform.position, this.transform.position) < 20.0)
                {
                    this.Anix.SetInteger("Estados", 0);
                    this.VelNul = 0;
                }
                else if ((double) Vector3.Distance(this.ObjTemp.transform.position, this.transform.position) < (double) (6 + this.Distancia))
                {
                    this.transform.LookAt(this.ObjTemp.transform);
                    num2 = 0;
                    rotation1 = this.transform.rotation;
                    float num7;
                    // Zeroing x and z after LookAt keeps the unit upright when the target sits
                    // higher or lower.
                    rotation1.x = num7 = (float)num2;
                    Quaternion quaternion1;
                    this.transform.rotation = quaternion1 = rotation1;
                    num3 = 0;
                    quaternion2 = this.transform.rotation;
                    float num8;
                    quaternion2.z = num8 = (float)num3;
                    Quaternion quaternion3;
                    this.transform.rotation = quaternion3 = quaternion2;
                    this.Anix.SetInteger("Estados", 2);
                    this.VelNul = 0;
                }
            }
            // Avoidance is switched off within 4 units beyond the attack threshold so crowded
            // attackers can close in.
            if ((double) Vector3.Distance(this.ObjTemp.transform.position, this.transform.position) <= (double) (10 + this.Distancia))
                this.agent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
            else
                this.agent.obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
        }
    }

    public virtual void Analisis()
    {
        // Selec is always false when Analisis ends, so every call here rolls a fresh random index
        // in [0, DenominacionPlayer). That index must be a valid slot of INICIO.ObjetivoPlayer.
        if (!this.Selec)
            this.Obj = Random.Range(0, INICIO.DenominacionPlayer);
        this.Corre = true;
        this.ObjTemp = INICIO.ObjetivoPlayer[this.Obj];
        this.Selec = false;
        // INICIO.AnalizaEnemigos is cleared after the first caller, so only one enemy per raise
        // starts the delayed retarget.
        if (INICIO.AnalizaEnemigos)
            this.StartCoroutine(this.EsperaDistancia());
        INICIO.AnalizaEnemigos = false;
        this.agent.obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
        this.Selec = false;
        this.Respuesta = false;
        this.Corre = true;
    }

    public virtual void OnTriggerEnter(Collider c)
    {
        if (c.tag == "Target" && (UnityEngine.Object)this.ObjTemp != (UnityEngine.Object)null && this.gameObject.tag == "Finish" && !Selec)
            this.ObjTemp = c.gameObject;
        // The first Target contact takes over the chase target. Contacto is never cleared, so this
        // happens only once per unit.
        if (!this.Contacto && c.tag == "Target")
        {
            this.ObjTemp = c.gameObject;
            this.Contacto = true;
        }
        if (c.name == "ARMA" || c.name == "ARMABolaEXP(Clone)" || c.name == "ARMAFlecha" || c.name == "ARMAFlecha2" || c.name == "ARMAFlechaT")
        {
            if (!this.Muerto && !this.Selec)
            {
                // Each hit removes a base amount plus the matching upgrade level. For example,
                // with Arrow 2 a tower arrow at TOWER 1 removes 1 + 2 + 2 = 5.
                if (c.name == "ARMABolaEXP(Clone)")
                    this.Energia = this.Energia - 5f - (float)INICIO.Balistica;
                if (c.name == "ARMAFlecha")
                    this.Energia = this.Energia - 1f - (float)INICIO.Arrow;
                if (c.name == "ARMAFlecha2")
                    this.Energia = this.Energia - 2f - (float)INICIO.Magic;
                if (c.name == "ARMAFlechaT")
                    this.Energia = this.Energia - 1f - (float)INICIO.Arrow - (float)INICIO.TOWER * 2;
                GameObject gameObject;
                int num1;
                Quaternion rotation1;
                int num2;
                Quaternion quaternion5;
                float num3;
                Vector3 vector31;
                if (c.name == "ARMA")
                {
                    // A melee hit turns the unit toward the attacker only once. Respuesta is
                    // cleared again in Analisis.
                    if (!this.Respuesta)
                    {
                        this.Respuesta = true;
                        this.ObjTemp = c.gameObject;
                        this.transform.LookAt(this.ObjTemp.transform);
                        num1 = 0;
                        rotation1 = this.transform.rotation;
                        float num7;
                        rotation1.x = num7 = (float)num1;
                        Quaternion quaternion3;
                        this.transform.rotation = quaternion3 = rotation1;
                        num2 = 0;
                        quaternion5 = this.transform.rotation;
                        float num8;
                        quaternion5.z = num8 = (float)num2;
                        Quaternion quaternion6;
                        this.transform.rotation = quaternion6 = quaternion5;
                    }
                    this.Energia = this.Energia - 1f - (float)INICIO.Sword;
                }
                BarraTodo.SetActive(true);
                // The bar scale is the remaining fraction of energy, for example 7 of 10 gives x =
                // 0.7. It can go negative before the death branch runs.
                num3 = this.Energia / EnergiaTemp;
                vector31 = this.Barra.transform.localScale;
                float num6;
                vector31.x = num6 = num3;
                Vector3 vector32;
                this.Barra.transform.localScale = vector32 = vector31;
                // Being hit widens sight to 100 and the global bonus to 1000, so the unit pursues
                // from almost anywhere.
                Vision = 100;
                INICIO.Vision = 1000;
                // Muerto is set and the object destroyed in the same call, so the counters and
                // score change only once per death.
                if ((double) this.Energia <= 0.0)
                {
                    this.Energia = 0.0f;
                    this.Muerto = true;
                    INICIO.ENEMIGOS = --INICIO.ENEMIGOS;
                    gameObject = (GameObject)Instantiate((UnityEngine.Object)this.EXPLO, this.gameObject.transform.position, this.rot);
                    INICIO.ENEMIGOSRestar = --INICIO.ENEMIGOSRestar;
                    // While reinforcements are active, a kill does not count toward
                    // ObjetivoEnemigos.
                    if (!INICIO.Refuerzos)
                        INICIO.ObjetivoEnemigos = --INICIO.ObjetivoEnemigos;
                    INICIO.Puntos = ++INICIO.Puntos;
                    Destroy((UnityEngine.Object)this.gameObject);
                }
            }
        }
    }

    public virtual IEnumerator EsperaDistancia()
    {
        // Espera is never cleared, so each unit retargets this way at most once, after 5 to 14
        // seconds.
        if (!this.Espera)
        {
            this.Espera = true;
            yield return (object)new WaitForSeconds((float)Random.Range(5, 15));
            this.Obj = Random.Range(0, INICIO.DenominacionPlayer);
            this.ObjTemp = INICIO.ObjetivoPlayer[this.Obj];
            INICIO.Vision = (int)1000;
            this.Vision = (int)100;
            this.Corre = true;
        }
    }
}

/*
 * Drives one NavMesh enemy through its life. Start scales its energy by INICIO.NIVEL, adds it to
 * the global counters and picks a first target through Analisis. Update chases ObjTemp while it is
 * within Vision plus INICIO.Vision and sets animator "Estados" to 0, 1 or 2. VelNul, 0 or 1, gates
 * the speed. OnTriggerEnter subtracts damage by the name of the hitting object, scales the health
 * bar and, at zero, updates the counters and destroys the enemy. EsperaDistancia picks a new
 * target after a random delay.
 */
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
    /// <summary>
    /// Holds the energy after level scaling and is the denominator of the health bar.
    /// </summary>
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
    /// <summary>
    /// Extra attack reach added to the base 6. It stays 0 unless a ranged flag is set.
    /// </summary>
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
    /// <summary>
    /// Multiplies Vel every frame: 0 stops the agent and 1 lets it move at full speed.
    /// </summary>
    private int VelNul;
    private bool Respuesta;
    private bool Contacto;
    private NavMeshAgent agent;

    public IEnumerator Start()
    {
        this.agent = this.GetComponent<NavMeshAgent>();
        // The cast truncates the level multiplier. For example, NIVEL 12 gives 12/5 = 2, plus 1 =
        // 3, so energy 5 becomes 15.
        this.Energia = Energia * (int)((INICIO.NIVEL / 5) + 1);
        INICIO.Contar++;
        INICIO.ENEMIGOSRestar++;
        Vector3 position = this.transform.position;
        position.y = 0;
        this.transform.position = position;
        BarraTodo.SetActive(false);
        EnergiaTemp = Energia;
        Quaternion rotation = this.transform.rotation;
        // Writes a random value into the quaternion's raw y component, not an Euler angle, which
        // varies the initial facing.
        rotation.y = Random.Range(0.0f, 3.9f);
        this.transform.rotation = rotation;
        Anix = this.GetComponent<Animator>();
        Anix.SetInteger("Estados", 0);
        agent.enabled = true;
        INICIO.Denominacion++;
        // After this wait, Analisis runs before Distancia is set. If more than one ranged flag is
        // on, the later check wins: Arquero plus Catapulta ends with 50.
        yield return new WaitForSeconds(0.04f);
        this.Analisis();
        if (ArqueroTorre)
            Distancia = 50;
        if (Arquero)
            Distancia = 20;
        if (Catapulta)
            Distancia = 50;
        if (Cannon)
            Distancia = 40;
    }

    public void Update()
    {
        agent.speed = Vel * VelNul;
        if (INICIO.SelecUnity)
            OBJETIVO.SetActive(true);
        else
            OBJETIVO.SetActive(false);
        if (this.OBJETIVO != null && this.OBJETIVO.GetComponent<BoxCollider>() != null)
            if (INICIO.SelecUnity)
            {
                Vector3 size = this.OBJETIVO.GetComponent<BoxCollider>().size;
                size.y = 6;
                this.OBJETIVO.GetComponent<BoxCollider>().size = size;
            }
            else
            {
                Vector3 size = this.OBJETIVO.GetComponent<BoxCollider>().size;
                size.y = 2;
                this.OBJETIVO.GetComponent<BoxCollider>().size = size;
            }
        if (EnergiaConstruccion.Atacado)
        {
            Vision = 100;
            INICIO.Vision = 1000;
        }
        // Dead or reset enemies keep their last animator state and agent speed, because the code
        // returns before any of them changes.
        if (INICIO.Reset || this.Energia <= 0)
            return;
        // A destroyed target compares equal to null in Unity. In that case the enemy idles and
        // picks a new one.
        if (this.ObjTemp == null)
        {
            this.Anix.SetInteger("Estados", 0);
            this.VelNul = 0;
            this.Corre = false;
            this.Analisis();
        }
        else if (Vector3.Distance(this.ObjTemp.transform.position, this.transform.position) <= Vision + INICIO.Vision)
        {
            this.agent.destination = this.ObjTemp.transform.position;
            if (this.Corre)
            {
                // With Arquero's Distancia of 20, the enemy walks while 26 or more units away and
                // attacks when closer than 26.
                if (Vector3.Distance(this.ObjTemp.transform.position, this.transform.position) >= 6 + this.Distancia && !this.NoAnda)
                {
                    this.Anix.SetInteger("Estados", 1);
                    this.VelNul = 1;
                }
                // NoAnda enemies never walk toward a distant target and pick another one instead.
                if (Vector3.Distance(this.ObjTemp.transform.position, this.transform.position) >= 6 + this.Distancia && this.NoAnda)
                {
                    this.Anix.SetInteger("Estados", 0);
                    this.VelNul = 0;
                    this.Corre = false;
                    this.Analisis();
                    return;
                }
                // Cannon and Catapulta stop without attacking when closer than 20. With Distancia
                // 40, a Cannon attacks only between 20 and 46 units.
                if ((Cannon || Catapulta) && Vector3.Distance(this.ObjTemp.transform.position, this.transform.position) < 20)
                {
                    this.Anix.SetInteger("Estados", 0);
                    this.VelNul = 0;
                }
                else if (Vector3.Distance(this.ObjTemp.transform.position, this.transform.position) < 6 + this.Distancia)
                {
                    this.transform.LookAt(this.ObjTemp.transform);
                    // Zeroing the x and z components after LookAt removes most tilt toward targets
                    // above or below.
                    Quaternion rotx = this.transform.rotation;
                    rotx.x = 0;
                    this.transform.rotation = rotx;
                    Quaternion rotz = this.transform.rotation;
                    rotz.z = 0;
                    this.transform.rotation = rotz;
                    this.Anix.SetInteger("Estados", 2);
                    this.VelNul = 0;
                }
            }
            // Avoidance is turned off within 10 plus Distancia so the agent can close in on the
            // target.
            if (Vector3.Distance(this.ObjTemp.transform.position, this.transform.position) <= 10 + this.Distancia)
                this.agent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
            else
                this.agent.obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
        }
    }

    public virtual void Analisis()
    {
        // Integer Random.Range excludes the maximum, so the index falls in 0 to DenominacionPlayer
        // minus 1.
        if (!this.Selec)
            this.Obj = Random.Range(0, INICIO.DenominacionPlayer);
        this.Corre = true;
        this.ObjTemp = INICIO.ObjetivoPlayer[this.Obj];
        this.Selec = false;
        // The global flag is consumed by the first enemy that analyses while it is set, so only
        // that enemy starts the retarget timer.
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
        if (c.tag == "Target" && this.ObjTemp != null && this.gameObject.tag == "Finish" && !Selec)
            this.ObjTemp = c.gameObject;
        // Contacto makes the first "Target" collider this enemy touches replace the target, once
        // per life.
        if (!this.Contacto && c.tag == "Target")
        {
            this.ObjTemp = c.gameObject;
            this.Contacto = true;
        }
        // "ARMABolaEXP(Clone)" matches instantiated copies, because Unity appends "(Clone)" to
        // their names.
        if (c.name == "ARMA" || c.name == "ARMABolaEXP(Clone)" || c.name == "ARMAFlecha" || c.name == "ARMAFlecha2" || c.name == "ARMAFlechaT")
        {
            if (!this.Muerto && !this.Selec)
            {
                if (c.name == "ARMABolaEXP(Clone)")
                    this.Energia = this.Energia - 5f - INICIO.Balistica;
                if (c.name == "ARMAFlecha")
                    this.Energia = this.Energia - 1f - INICIO.Arrow;
                if (c.name == "ARMAFlecha2")
                    this.Energia = this.Energia - 2f - INICIO.Magic;
                // For example, Arrow 1 and TOWER 2 make a tower arrow cost 1 + 1 + 4 = 6 energy.
                if (c.name == "ARMAFlechaT")
                    this.Energia = this.Energia - 1f - INICIO.Arrow - INICIO.TOWER * 2;
                if (c.name == "ARMA")
                {
                    // Respuesta makes the first sword hit turn the enemy toward the attacker and
                    // target it. Analisis clears the flag again.
                    if (!this.Respuesta)
                    {
                        this.Respuesta = true;
                        this.ObjTemp = c.gameObject;
                        this.transform.LookAt(this.ObjTemp.transform);
                        Quaternion rotx = this.transform.rotation;
                        rotx.x = 0;
                        this.transform.rotation = rotx;
                        Quaternion rotz = this.transform.rotation;
                        rotz.z = 0;
                        this.transform.rotation = rotz;
                    }
                    this.Energia = this.Energia - 1f - INICIO.Sword;
                }
                BarraTodo.SetActive(true);
                Vector3 scale = this.Barra.transform.localScale;
                // The bar width is the remaining fraction, for example 6 of 15 gives 0.4.
                scale.x = this.Energia / EnergiaTemp;
                this.Barra.transform.localScale = scale;
                Vision = 100;
                INICIO.Vision = 1000;
                // Muerto blocks further hits before the deferred Destroy, so the counters and
                // Puntos change once per death.
                if (this.Energia <= 0)
                {
                    this.Energia = 0.0f;
                    this.Muerto = true;
                    INICIO.ENEMIGOS--;
                    Instantiate(this.EXPLO, this.gameObject.transform.position, this.rot);
                    INICIO.ENEMIGOSRestar--;
                    // ObjetivoEnemigos counts down only while Refuerzos is false.
                    if (!INICIO.Refuerzos)
                        INICIO.ObjetivoEnemigos--;
                    INICIO.Puntos++;
                    Destroy(this.gameObject);
                }
            }
        }
    }

    public virtual IEnumerator EsperaDistancia()
    {
        // Espera is set before the wait, so calls made while it is true do nothing.
        if (!this.Espera)
        {
            this.Espera = true;
            // Integer Random.Range yields a whole-second delay from 5 to 14.
            yield return new WaitForSeconds(Random.Range(5, 15));
            this.Obj = Random.Range(0, INICIO.DenominacionPlayer);
            this.ObjTemp = INICIO.ObjetivoPlayer[this.Obj];
            INICIO.Vision = 1000;
            this.Vision = 100;
            this.Corre = true;
        }
    }
}

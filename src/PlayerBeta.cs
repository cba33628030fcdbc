/*
 * Drives one unit. Analisis picks a target from INICIO.Objetivo, and Update either walks the unit
 * there with a NavMeshAgent, stops it in range or leaves it idle, gating speed through VelNul.
 * While INICIO.Recluta is set, non-tower units instead walk to the CargaPlayers object, are
 * counted back into INICIO's per-type stock and are destroyed. OnTriggerEnter applies hits from
 * enemy weapons and scales the health bar. At zero Energia it spawns EXPLO and decrements the
 * per-type totals. ATAC and Fin are short coroutines that reshape the agent and clear
 * INICIO.DetenGrupo.
 */
using UnityEngine;
using UnityEngine.AI;
using System.Collections;

[System.Serializable]
public class PlayerBeta : MonoBehaviour
{
	Animator Anix;
	public float Vel = 5; 
	public float Energia = 5; 
	/// <summary>
	/// Index into INICIO.Objetivo chosen by Analisis; it keeps its old value when a search finds
	/// nothing in range.
	/// </summary>
	private int Obj;
	/// <summary>
	/// Full Energia, used as the denominator of the health bar ratio.
	/// </summary>
	private float EnergiaTemp = 5;
	
	private GameObject CENTRO;
	
	private bool Corre;
	
	private Quaternion rot=Quaternion.identity;
	
	public bool Torre;
	
	public bool TorreEXT;
	public bool Golpea;
	
	public bool Arquero;
	
	public bool Cannon;
    public bool Catapulta;
	
	/// <summary>
	/// Set once this unit has been subtracted from INICIO's counters, by recruiting or by dying, so
	/// either path counts it only once.
	/// </summary>
	private bool OKs;
	
	/// <summary>
	/// The INICIO.GRUPOS value when this unit started; orders for the selected group reach only
	/// units whose value matches.
	/// </summary>
	private int Grup;
	
	/// <summary>
	/// Either 0 or 1 and multiplied into agent.speed, so 0 halts the unit while the agent stays
	/// enabled.
	/// </summary>
	private int VelNul;
	
	private int EneTemp;
	
	/// <summary>
	/// Extra range per unit type, added to 6 for stopping and to 20 for the target search.
	/// </summary>
	private int Distancia;
	private GameObject ObjTemp;
	public GameObject Barra;
	public GameObject BarraTodo;
	
	public GameObject EXPLO;
	
	public GameObject Grupo;
	/// <summary>
	/// Locks the first Finish trigger as the target until Analisis clears it.
	/// </summary>
	private bool Selec;
	/// <summary>
	/// Guard that lets only one ATAC cycle run at a time.
	/// </summary>
	private bool ATACAR;
	private NavMeshAgent agent;

	public virtual IEnumerator Start () {
		
		CENTRO = GameObject.Find("CargaPlayers");
		
		// Read once here, so later changes to INICIO.GRUPOS do not move this unit to another
		// group.
		Grup = INICIO.GRUPOS;
		
		agent = this.GetComponent<NavMeshAgent> ();
		
		EnergiaTemp = Energia;
		
		if(BarraTodo != null){BarraTodo.SetActive(false);}
		
		Anix = (Animator) this.GetComponent(typeof(Animator));
		
		INICIO.DenominacionPlayer++;
		
		Anix.SetInteger("Estados",0);
		
		// After a 0.04 s wait this clears the shared order target, so any order still pending at
		// that moment is dropped for all units.
		yield return new WaitForSeconds(0.04f);
		
		INICIO.ObjetivoTemporal = null;
		
		// The three tower names get the bonus once: with TOWER = 1 and Energia 5, it gives 10.
		if(this.gameObject.name == "TowerW1(Clone)" || this.gameObject.name == "TowerW2(Clone)" || this.gameObject.name == "TowerW3(Clone)")
		{
			Energia = Energia * (INICIO.TOWER+1);
			
			// Reset after the boost so the health bar starts full.
			EnergiaTemp = Energia;
		}
		
		// This runs before Distancia is set below, so the first search uses Distancia 0, which
		// gives a 20-unit radius.
		Analisis();
		
		// Later flags win: a unit with both Cannon and Catapulta gets 50. An archer stops within
		// 26 and searches within 40.
		if(Arquero == true){Distancia = 20;}
		if(Cannon == true){Distancia = 40;}
		if(Torre == true){Distancia = 30;}
		if(Catapulta == true){Distancia = 50;}
	}

	public virtual void  Update (){
	
	// While recruiting is blocked, the target is dropped every frame; Analisis clears the flag
	// when it finds a target.
	if(INICIO.NoReclutar == true)
	{
		ObjTemp = null;
		
	}
	
	// External towers skip all movement and targeting but still take hits in OnTriggerEnter.
	if(TorreEXT == true)
	  {
		return;
	  }
		
		if(agent != null) agent.speed = Vel*VelNul;
		
		if(Grupo != null)
		{
		
			if(INICIO.GruposON == true)
			{
				Grupo.SetActive(true);
			}
			
			else
			{Grupo.SetActive(false);}
		}
		
		if(INICIO.ENEMIGOS == 0 && BarraTodo != null)
		{
			
			BarraTodo.SetActive(false);
			
		}
		
		// Recall path: non-tower units head to CENTRO at full speed.
		if((INICIO.Recluta == true)&&(Torre == false))
		{
			
			if(agent != null) agent.enabled = true;
			
			ObjTemp = CENTRO;
			
			VelNul = 1;
			
			agent.destination = ObjTemp.transform.position;
			
			Anix.SetInteger("Estados",1);
			
			// Within 5 units the matching type counter is raised and Play1 lowered. Names must
			// match exactly, including "(Clone)". A unit whose name matches none of them is
			// destroyed without being counted.
			if((Vector3.Distance(ObjTemp.transform.position, transform.position) < 5)&&(Torre == false)&&(INICIO.Recluta == true))
			{				
				
				if((this.gameObject.name == "Player Archer(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Arqueros++;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player ArmoredKnight(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Caballero2++;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Assasin(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Assasin++;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Caballero(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Caballero++;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Guerrero(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Guerreros++;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Mago(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Mago1++;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Mago2(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Mago2++;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Pikero(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Pikeros++;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Catapult(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Catapulta++;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Aldeano Carpintero(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Carpintero++;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Aldeano Mina(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Minero++;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Aldeano Recolector(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Recolector++;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Ballista(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Cannon++;
					
					INICIO.Play1--;
				}
				
				Destroy(this.gameObject);
			}
		}
		
		else
		{
			
			// When the unit comes out of recall it drops CENTRO and searches again.
			if(ObjTemp == CENTRO)
			{
				ObjTemp = null;
				Analisis();
			}
			
				// A dead or resetting unit does nothing more here.
				if(INICIO.Reset==true||Energia<=0){return;}
				
				// An order from INICIO.ObjetivoTemporal replaces the unit's own target only if the
				// unit belongs to the group currently selected.
				if(INICIO.ObjetivoTemporal != null)
				{
					if(Grup == INICIO.GRUPOS)
					{
						if(agent != null) 
						{
							ObjTemp = INICIO.ObjetivoTemporal;
							
							if(agent.enabled == true)
							{agent.destination = ObjTemp.transform.position;}
						}
					}
				}
				
				// With no target the unit idles, halts, runs ATAC and searches again every frame.
				if(ObjTemp == null)
				{
					Anix.SetInteger("Estados",0);
					VelNul = 0;
					if(agent != null) StartCoroutine(ATAC ());
					Corre = false;
					Analisis();
				}
				
				else
				{
					
					if((ObjTemp != null)&&(agent != null)&&(agent.enabled == true))
					{agent.destination = ObjTemp.transform.position;}
				
				// Corre is set by Analisis, and Golpea blocks both moving and stopping here.
				if((Corre == true)&&(Golpea == false))
				{
					
					// Outside 6+Distancia the unit walks, unless its group (1 to 4) is paused. A
					// paused unit keeps its agent but moves at speed 0.
					if(!(Vector3.Distance(ObjTemp.transform.position, transform.position) < 6+Distancia)&&(Torre == false))
					{ 
					
						bool Pausado = ((INICIO.GrupoPausa1 == true)&&(Grup == 1))
							|| ((INICIO.GrupoPausa2 == true)&&(Grup == 2))
							|| ((INICIO.GrupoPausa3 == true)&&(Grup == 3))
							|| ((INICIO.GrupoPausa4 == true)&&(Grup == 4));
						
						if(!Pausado)
						{
							Anix.SetInteger("Estados",1);
							VelNul = 1;
							if(agent != null) agent.enabled = true;
						}
						else {VelNul = 0;}
					}
				
					// For cannons and catapults this check comes first. A cannon at distance 15
					// idles in state 0. At distance 30 it falls to the branch below, turns and
					// enters state 2.
					if(((Cannon == true)||(Catapulta == true))&&(Vector3.Distance(ObjTemp.transform.position, transform.position) < 20))
					{
						Anix.SetInteger("Estados",0);
						VelNul = 0;
						if(agent != null) StartCoroutine(ATAC ());
					}
				
					else if((Vector3.Distance(ObjTemp.transform.position, transform.position) < 6+Distancia))
					{
						
						// Faces the target, then zeroes the x and then the z quaternion components
						// so that only the turn about the vertical axis remains.
						transform.LookAt(ObjTemp.transform);
						Quaternion Rota = transform.rotation;
						Rota.x = 0;
						transform.rotation = Rota;
						Rota = transform.rotation;
						Rota.z = 0;
						transform.rotation = Rota;
						
						Anix.SetInteger("Estados",2);
						VelNul = 0;
						
						if(agent != null) StartCoroutine(ATAC ());
					}
				}
				
				// Clears the target for the selected group. Fin lowers the flag 0.2 s later, which
				// gives every unit of that group time to see it; a new Fin starts each frame while
				// the flag stays set.
				if(INICIO.DetenGrupo == true && Grup == INICIO.GRUPOS)
				{
					ObjTemp = null;
					StartCoroutine(Fin());
				}
				}
		}
	}
	
	public virtual void  Analisis (){
	
		// Before INICIO.START it does nothing, and Corre keeps its value.
		if(!INICIO.START){return;}
	
		// The last non-null entry within 20+Distancia wins, not the nearest one; with Distancia 20
		// the radius is 40.
		for (int i = 0; i < INICIO.Objetivo.Length; i++) {
			
			if((INICIO.Objetivo[i] != null)&&!(Vector3.Distance(INICIO.Objetivo[i].transform.position, transform.position) >= 20+Distancia))
			
			{
					Obj=i;
			}
			
		}
		
		INICIO.AnalisisPlay = true;
		
		// The range is checked again because Obj may still hold an index from an earlier call.
		if(INICIO.Objetivo[Obj] != null)
		{
			if(((Vector3.Distance(INICIO.Objetivo[Obj].transform.position, transform.position) < 20+Distancia)))
		
			{
				ObjTemp = INICIO.Objetivo [Obj];	
				
				INICIO.NoReclutar = false;
				
				Selec = false;
				
				if((agent != null) && (ObjTemp == null))
				{
					Corre = false;
					return;
				}
			}
		}
		
		// Corre is set even when nothing was found, so Update's movement branch runs as soon as
		// ObjTemp is set.
		Corre = true;
	}
	
	public virtual void OnTriggerEnter(Collider c){
	
		// Only a unit tagged "Target" reacts, and only to the first Finish trigger until Selec is
		// cleared.
		if((c.tag == "Finish")&&(this.gameObject.tag == "Target")&&(Selec == false))
		{
			ObjTemp = c.gameObject;
			agent.enabled = true;
			
			Selec = true;
			
		}
		
		// Enemy weapons are recognised by exact collider name.
		if((c.name == "ARMAEne2")||(c.name == "ARMAEne")||(c.name == "ARMAEneBola")||(c.name == "ARMABolaEXP(Clone)"))
		{
			
			// Explosive balls take an extra 5 + NIVEL/15 damage, Shield added back when the hit would
			// drop Energia below zero. Catapults are exempt. NIVEL/15 is integer division, so NIVEL 30 adds 2.
			if((c.name == "ARMABolaEXP(Clone)")&&(this.gameObject.name != "Player Catapult(Clone)"))
			{
				if(Energia - (5-INICIO.Shield) >= 0)
				{
					Energia = Energia - (5+INICIO.NIVEL/15);
				}
			
				else
				{
					Energia = Energia - (5+INICIO.NIVEL/15)+INICIO.Shield;
				}
			}
			
			// Every listed weapon also deals this base hit, so an explosive ball lands both. With
			// Energia 5, NIVEL 0 and Shield 0, a hit leaves 4.
			if(Energia - (1-INICIO.Shield) >= 0)
			{
				Energia = Energia - (1+INICIO.NIVEL/15);
			}
		
			else
			{
				Energia = Energia - (1+INICIO.NIVEL/15)+INICIO.Shield;
			}
			
			if(BarraTodo != null)
			{
				BarraTodo.SetActive(true);
			
				// The bar width is current over full Energia: 2 of 5 gives 0.4.
				float DividirVida = (Energia/EnergiaTemp);
				
				Vector3 tr = Barra.transform.localScale;
				tr.x = DividirVida;
				Barra.transform.localScale = tr;
			}
			
			if(Energia <= 0) 
			{
				
				GameObject insta = Instantiate(EXPLO,this.gameObject.transform.position, rot) as GameObject;
				// A destroyed tower clears its INICIO slot.
				if(this.gameObject.name == "TowerW1(Clone)"){INICIO.TORRE1 = 0;}
				if(this.gameObject.name == "TowerW2(Clone)"){INICIO.TORRE2 = 0;}
				if(this.gameObject.name == "TowerW3(Clone)"){INICIO.TORRE3 = 0;}
				if(this.gameObject.name == "TowerW4(Clone)"){INICIO.TORRE4 = 0;}
				
				// Each type lowers its "T" total and Play1. OKs prevents a second decrement if
				// more hits arrive before Destroy takes effect.
				if((this.gameObject.name == "Player Archer(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.ArquerosT--;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player ArmoredKnight(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Caballero2T--;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Assasin(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.AssasinT--;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Caballero(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.CaballeroT--;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Guerrero(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.GuerrerosT--;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Mago(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Mago1T--;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Mago2(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.Mago2T--;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Pikero(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.PikerosT--;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Catapult(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.CatapultaT--;
					
					INICIO.Play1--;
				}
				
				if((this.gameObject.name == "Player Ballista(Clone)")&&(OKs == false))
				{
					OKs = true;
					INICIO.CannonT--;
					
					INICIO.Play1--;
				}
				
				Destroy(this.gameObject);
				
			}
		
		}
		
		// While the unit targets an "Estructura", a Bullet-tagged collider becomes the new target
		// and the unit turns to face it, keeping only its vertical-axis turn.
		if((c.tag == "Bullet")&&(ObjTemp != null)&&(ObjTemp.name == "Estructura"))
		{
			ObjTemp = c.gameObject;
			transform.LookAt(ObjTemp.transform);
			
			Quaternion Rota = transform.rotation;
			Rota.x = 0;
			transform.rotation = Rota;
			Rota = transform.rotation;
			Rota.z = 0;
			transform.rotation = Rota;
		}
	
	}
	
		/// <summary>
		/// Lowers the stop order 0.2 s after it was seen.
		/// </summary>
		public virtual IEnumerator  Fin (){
		
			yield return new WaitForSeconds(0.2f);
		
			INICIO.DetenGrupo = false;
	
	}
	
	/// <summary>
	/// Widens the agent to radius 0.6 with high-quality avoidance for 0.2 s, then narrows it to 0.1
	/// with no avoidance. A 1 s wait follows before ATACAR is lowered, so the calls made every
	/// frame run one cycle at a time.
	/// </summary>
	public virtual IEnumerator  ATAC (){
	
		if(ATACAR == false)
		{
			ATACAR = true;
	
			agent.radius = 0.6f;
			agent.obstacleAvoidanceType = ObstacleAvoidanceType.HighQualityObstacleAvoidance;
		
			yield return new WaitForSeconds(0.2f);
		
			agent.radius = 0.1f;
			agent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
		
			yield return new WaitForSeconds(1);
		
			ATACAR = false;
		}
	
	}
}

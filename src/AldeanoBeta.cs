/*
 * Drives a worker unit whose kind comes from the AldeanoMaderero, AldeanoRecolector or
 * AldeanoMinero flag. A NavMeshAgent walks it to a resource chosen by Analisis or set globally
 * through INICIO, and it stops to work once in range. Update gates movement through VelNul and
 * switches the Animator's Estados between 0, 1 and 2. Triggers retarget it onto touched resources,
 * apply enemy weapon damage, and remove it back into the INICIO pool counts while fleeing. The
 * static counters Play3, Carp, Reco and Min rise in Start and fall again on death or return.
 */
using UnityEngine;
using System.Collections;

public class AldeanoBeta : MonoBehaviour {
	
	private Animator Anix;
	public float Vel;
	public float Energia;
	private int Obj;
	/// <summary>
	/// Starting health, copied in Start; it is the denominator of the health bar scale.
	/// </summary>
	private float EnergiaTemp;
	private bool Corre;
	private Quaternion rot;
	public bool AldeanoMinero;
	public bool AldeanoMaderero;
	public bool AldeanoRecolector;
	public bool Golpea;
	public bool Arquero;
	/// <summary>
	/// Multiplier of 0 or 1 applied to Vel each frame; it starts and stops movement without
	/// changing Vel itself.
	/// </summary>
	private int VelNul;
	/// <summary>
	/// Extra stopping range added to 5. It is 0 by default and 20 for archers, so an archer stops
	/// within 25 units.
	/// </summary>
	private int Distancia;
	/// <summary>
	/// Makes the return-to-pool run once, even if the trigger fires again before the deferred
	/// Destroy takes effect.
	/// </summary>
	private bool OKs;
	private GameObject ObjTemp;
	public GameObject Barra;
	public GameObject BarraTodo;
	public GameObject EXPLO;
	/// <summary>
	/// Set once a trigger has locked onto a touched resource. It is cleared when the unit starts
	/// walking or runs Analisis, so only the first resource touched is taken.
	/// </summary>
	private bool Selec;
	private UnityEngine.AI.NavMeshAgent agent;

	/// <summary>
	/// Defaults only; serialized Inspector values for public fields such as Vel and Energia are
	/// applied after this runs.
	/// </summary>
	public AldeanoBeta() {
		Vel = 5;
		Energia = 5;
		EnergiaTemp = 5;
		rot = Quaternion.identity;
	}
	
	/// <summary>
	/// Runs as a coroutine. It registers the unit in the counters and hides the health bar, then
	/// waits 0.04 s before the first Analisis.
	/// </summary>
	public System.Collections.IEnumerator Start () {		
		

		
		agent	= (UnityEngine.AI.NavMeshAgent)GetComponent(typeof(UnityEngine.AI.NavMeshAgent));
		agent.speed = Vel;
		
		// Ajusta reads Carp, Reco and Min to show its entries; each count is decremented again on
		// death or on return to the pool.
		INICIO.Play3 += 1;
		if (AldeanoMaderero)
			INICIO.Carp += 1;
		
		if (AldeanoRecolector)
			INICIO.Reco+= 1;
		
		if (AldeanoMinero)
			INICIO.Min+= 1;
		
		EnergiaTemp = Energia;
		
		BarraTodo.SetActive (false);

		
		Anix = (Animator)GetComponent(typeof(Animator));
		INICIO.DenominacionPlayer +=1;

		Anix.SetInteger("Estados", 0);
		yield return new WaitForSeconds (0.04f);


		Analisis();
		
		// This is set after the wait, so an archer uses the default range of 5 until then.
		if (Arquero)
			Distancia = 20;
		}
	
	
	public void Update() {
		

		
		// A new Stope starts every frame while HUIRstop is set; each one clears the target.
		if (INICIO.HUIRstop)
			StartCoroutine(Stope());
		
		// Uses the VelNul left by the previous frame's logic below.
		agent.speed = Vel * VelNul;
		
		// A worker whose building count is 0 drops its target and stands still. The check goes by
		// the clone's object name, not by the kind flags.
		if (name == "Aldeano Carpintero(Clone)" && INICIO.CARPINTERO == 0) {							
			ObjTemp = null;			
			INICIO.SelecUnity2 = false;
			Anix.SetInteger ("Estados", 0);
			Corre = false;
			VelNul = 0;			
		} else {		
			if (name == "Aldeano Recolector(Clone)" && INICIO.ALMACEN == 0) {							
				ObjTemp = null;			
				INICIO.SelecUnity3 = false;
				Anix.SetInteger ("Estados", 0);
				Corre = false;
				VelNul = 0;	
			} else {
				if (name == "Aldeano Mina(Clone)" && INICIO.HERRERO == 0) {							
					ObjTemp = null;			
					INICIO.SelecUnity4 = false;
					INICIO.SelecUnity5 = false;
					Anix.SetInteger ("Estados", 0);
					Corre = false;
					VelNul = 0;					
				}
			}	
		}	
		if (INICIO.ENEMIGOS == 0){
			BarraTodo.SetActive (false);		
		}	
		// When Reset is set, the logic below is skipped, but the speed line above still applies.
		if (INICIO.Reset) {
			return;
		}
		
		if (Energia > 0) {		
			// Global targets override this unit's own choice for every unit of the matching kind.
			// A miner takes ArbolTemporal3 or ArbolTemporal4 depending on AldeanoMIN.
			if (INICIO.ArbolTemporal != null) {					
				if (AldeanoMaderero) {
					ObjTemp = INICIO.ArbolTemporal;
					Corre = true;	
				}
			}
			if (INICIO.ArbolTemporal2 != null) {					
				if (AldeanoRecolector) {
					ObjTemp = INICIO.ArbolTemporal2;
					Corre = true;	
				}
			}
			if (INICIO.ArbolTemporal3 != null) {					
				if (AldeanoMinero && INICIO.AldeanoMIN == false) {
					ObjTemp = INICIO.ArbolTemporal3;
					Corre = true;	
				}
			}
			
			if (INICIO.ArbolTemporal4 != null) {					
				if (AldeanoMinero && INICIO.AldeanoMIN) {
					ObjTemp = INICIO.ArbolTemporal4;
					Corre = true;	
				}
			}
			// Storage cap, skipped while HUIRs is set: a worker idles once its stock has reached
			// AlmacenGeneral. For example, with AlmacenGeneral at 65 and Wood at 65, a woodcutter
			// stops. Miners check only when the target's tag matches the ore currently mined.
			if (INICIO.HUIRs == false){
				if (ObjTemp != null) {
					if (INICIO.AldeanoMIN == false) {
						if (AldeanoMinero) {
							if (INICIO.AlmacenGeneral <= INICIO.Gold && ObjTemp.tag == "Gold") {													
								Anix.SetInteger("Estados", 0);
								VelNul = 0;												
								return;										
							}						
						}
					}
					if (INICIO.AldeanoMIN) {
						if (AldeanoMinero) {
							if (INICIO.AlmacenGeneral <= INICIO.Iron && ObjTemp.tag == "Gain") {													
								Anix.SetInteger("Estados", 0);
								VelNul = 0;												
								return;										
							}						
						}
					}
					if (AldeanoMaderero) {
						if (INICIO.AlmacenGeneral <= INICIO.Wood) {
							Anix.SetInteger("Estados", 0);
							VelNul = 0;									
							return;
						}
					}
					if (AldeanoRecolector) {
						if (INICIO.AlmacenGeneral <= INICIO.Baya) {
							Anix.SetInteger("Estados", 0);
							VelNul = 0;									
							return;
						}
					}
				}
			}
			
			// With no target, the search reruns every frame until one is found.
			if (ObjTemp == null) {
				Anix.SetInteger("Estados", 0);
				Corre =false;			
				Analisis();

				VelNul = 0;	
			} else {
				if (ObjTemp != null && agent != null && agent.enabled) {
					agent.destination = ObjTemp.transform.position;
				}
				if (Corre && Golpea == false) {
					// Beyond 5 + Distancia the unit walks (Estados 1). Within that range it turns
					// toward the target with the quaternion's x and z parts zeroed, stops, and
					// shows Estados 2.
					if (Vector3.Distance(ObjTemp.transform.position,transform.position) >= 5 + Distancia) {				
						Anix.SetInteger ("Estados", 1);
						Selec = false;
						VelNul = 1;
					}				
					
					if (Vector3.Distance(ObjTemp.transform.position,transform.position) < 5 + Distancia) {
						transform.LookAt(ObjTemp.transform);								
						Quaternion rotx = transform.rotation;
						rotx.x = 0;
						transform.rotation = rotx;
						
						Quaternion rotz = transform.rotation;
						rotz.z = 0;
						transform.rotation = rotz;						
						//QUIETO//
						Anix.SetInteger ("Estados", 2);
						VelNul = 0;						
					}
				}
			}	
		}
		
	}
	
	/// <summary>
	/// For each list, the last resource index within 50 units wins, not the closest one. Obj is
	/// shared by every list; each kind sets it only from the list it reads (a miner's from the ore
	/// AldeanoMIN names).
	/// </summary>
	public void Analisis() {
		for (int i=0; i< INICIO.ObjetivoRecursos2.Length;i++) {
			if (INICIO.ObjetivoRecursos2[i] != null) {		
				if (Vector3.Distance(INICIO.ObjetivoRecursos2[i].transform.position, transform.position) < 50) {
					if (AldeanoMaderero)
						Obj = i;					
				} 
			}	
		}
		
		for (int i=0; i< INICIO.ObjetivoRecursos.Length;i++) {
			if (INICIO.ObjetivoRecursos[i] != null) {		
				if (Vector3.Distance(INICIO.ObjetivoRecursos[i].transform.position, transform.position) < 50) {
					if (AldeanoMinero && INICIO.AldeanoMIN)
						Obj = i;					
				}
			}
		}
		
		for (int i=0; i< INICIO.ObjetivoRecursos4.Length;i++) {
			if (INICIO.ObjetivoRecursos4[i] != null) {		
				if (Vector3.Distance(INICIO.ObjetivoRecursos4[i].transform.position, transform.position) < 50) {
					if (AldeanoMinero && INICIO.AldeanoMIN == false)
						Obj = i;					
				}
			}
		}
		
		for (int i=0; i< INICIO.ObjetivoRecursos3.Length;i++) {
			if (INICIO.ObjetivoRecursos3[i] != null) {		
				if (Vector3.Distance(INICIO.ObjetivoRecursos3[i].transform.position, transform.position) < 50) {
					if (AldeanoRecolector)
						Obj = i;					
				} 
			}
		}
		
		// Corre is set even when nothing is found; the null check at the end clears it again.
		Corre = true;
		
		INICIO.AnalisisPlay = true;
		
		
		// Obj indexes the list for this unit's kind. If no entry was within range, Obj keeps its
		// previous value (0 at first).
		if (AldeanoMinero) {
			if (INICIO.AldeanoMIN)
				ObjTemp = INICIO.ObjetivoRecursos[Obj];
			
			if (INICIO.AldeanoMIN == false)	
				ObjTemp = INICIO.ObjetivoRecursos4[Obj];
		}
		
		if (AldeanoMaderero) {
			ObjTemp = INICIO.ObjetivoRecursos2[Obj];
		}
		
		if (AldeanoRecolector)
			ObjTemp = INICIO.ObjetivoRecursos3[Obj];
		
		if (ObjTemp != null)
			agent.enabled = true;
		
		Selec = false;
		if (ObjTemp == null) {
			agent.enabled = true;
			Corre =false;
		} else
			Selec = false;
	}
	
	/// <summary>
	/// While fleeing, touching CargaPlayers turns this unit back into a pool count (Carpintero,
	/// Minero or Recolector). It also undoes its Play3 and kind counts before destroying itself.
	/// </summary>
	public void OnTriggerStay(Collider c) {		
		if (INICIO.HUIRs) {
			if (c.name == "CargaPlayers") {
				if (name == "Aldeano Carpintero(Clone)") {
					if (OKs == false) {
						OKs = true;
						INICIO.Carpintero += 1;	
						INICIO.Carp -= 1;
						INICIO.Play3 -= 1;
						Destroy(gameObject);
					}
				}	
				if (name == "Aldeano Mina(Clone)") {
					if (OKs == false) {
						OKs = true;
						INICIO.Minero += 1;	
						INICIO.Play3 -= 1;
						INICIO.Min -= 1;
						Destroy(gameObject);
					}
				}	
				if (name == "Aldeano Recolector(Clone)") {
					if (OKs == false) {
						OKs = true;
						INICIO.Recolector += 1;	
						INICIO.Play3 -= 1;
						INICIO.Reco -= 1;
						Destroy(gameObject);
					}
				}	
			}	
		}
	}
		
	
	
	/// <summary>
	/// Touching a resource of this unit's kind while it has a target makes that resource the new
	/// target, once until Selec is cleared. Only objects tagged Target do this. Gain is taken when
	/// AldeanoMIN is set, and Gold when it is not.
	/// </summary>
	public void OnTriggerEnter(Collider c) {	
		/////RECURSOS//////
		if (c.tag == "Gain" && ObjTemp != null) {
			if (INICIO.AldeanoMIN) {
				if (gameObject.tag == "Target" && Selec == false) {				
					if (AldeanoMinero) {
						ObjTemp = c.gameObject;	
						transform.LookAt(ObjTemp.transform);							
						Quaternion rotx = transform.rotation;
						rotx.x = 0;
						transform.rotation = rotx;
						
						Quaternion rotz = transform.rotation;
						rotz.z = 0;
						transform.rotation = rotz;
						Selec = true;
					}	
				}
			}	
		}
		
		/////RECURSOS//////
		if (c.tag == "Gold" && ObjTemp != null) {
			if (INICIO.AldeanoMIN == false) {
				if (gameObject.tag == "Target" && Selec == false) {				
					if (AldeanoMinero) {
						ObjTemp = c.gameObject;	
						transform.LookAt(ObjTemp.transform);							
						Quaternion rotx = transform.rotation;
						rotx.x = 0;
						transform.rotation = rotx;
						
						Quaternion rotz = transform.rotation;
						rotz.z = 0;
						transform.rotation = rotz;
						Selec = true;
					}	
				}
			}	
		}
		
		/////RECURSOS//////
		if (c.tag == "Madera" && ObjTemp != null) {
			if (gameObject.tag == "Target" && Selec == false) {				
				if (AldeanoMaderero) {
					ObjTemp = c.gameObject;	
					transform.LookAt(ObjTemp.transform);						
					Quaternion rotx = transform.rotation;
					rotx.x = 0;
					transform.rotation = rotx;
					
					Quaternion rotz = transform.rotation;
					rotz.z = 0;
					transform.rotation = rotz;
					Selec = true;
				}	
			}	
		}	
		
		/////RECURSOS//////
		if (c.tag == "Bayas" && ObjTemp != null) {
			if (gameObject.tag == "Target" && Selec == false) {				
				if (AldeanoRecolector) {
					ObjTemp = c.gameObject;	
					transform.LookAt(ObjTemp.transform);					

					Quaternion rotx = transform.rotation;
					rotx.x = 0;
					transform.rotation = rotx;
					
					Quaternion rotz = transform.rotation;
					rotz.z = 0;
					transform.rotation = rotz;
					Selec = true;
				}	
			}	
		}	
		
		// Each hit costs 1, plus 1 more for ARMAEne2 and 10 more for the ball weapons; ARMAEneBola
		// therefore costs 11. The bar is health over starting health, so 5 of 5 becomes 4/5 = 0.8
		// after a plain hit.
		if (c.name == "ARMAEne" || c.name == "ARMAEne2" ||c.name == "ARMAEneBola" ||c.name == "ARMABolaEXP(Clone)") {
			if (c.name == "ARMAEne2")
				Energia -= 1;
			if (c.name == "ARMAEneBola")
				Energia -= 10;
			if (c.name == "ARMABolaEXP(Clone)"&& name != "Player Catapult(Clone)")
				Energia -= 10;
			
			Energia -= 1;
			BarraTodo.SetActive (true);
			Vector3 scale = Barra.transform.localScale;			
			scale.x = Energia / EnergiaTemp;
			Barra.transform.localScale = scale;

			// At 0 or below it spawns EXPLO and undoes the counts added in Start before destroying
			// itself.
			if (Energia <= 0) {
				GameObject clon;
				clon = Instantiate(EXPLO, gameObject.transform.position, rot) as GameObject;
				
				if (AldeanoMaderero)
					INICIO.Carp -= 1;
				
				if (AldeanoRecolector)
					INICIO.Reco -= 1;
				
				if (AldeanoMinero)
					INICIO.Min -= 1;
				INICIO.Play3 -= 1;	

				Destroy(gameObject);
			}	
		}
		
		// A bullet touching the unit while it targets an object named Estructura becomes the new
		// target.
		if (c.tag == "Bullet") {
			if (ObjTemp != null) {
				if (ObjTemp.name == "Estructura") {
					ObjTemp = c.gameObject;	
					transform.LookAt(ObjTemp.transform);					
					Quaternion rotx = transform.rotation;
					rotx.x = 0;
					transform.rotation = rotx;
					
					Quaternion rotz = transform.rotation;
					rotz.z = 0;
					transform.rotation = rotz;
				}
			}			
		}
	}	
	
	/// <summary>
	/// Drops the target at once so that Update searches again, then clears HUIRstop after 0.5 s.
	/// </summary>
	public IEnumerator Stope() {		
		ObjTemp = null;				
		yield return new WaitForSeconds (0.5f);				
		INICIO.HUIRstop = false;
	}		
}

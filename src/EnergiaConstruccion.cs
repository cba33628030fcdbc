/*
 * Gives a destructible map object (building, wall, gold or iron mine, bush or tree) hit points, a
 * health bar and reactions to weapon and gathering-tool collisions; objects flagged OBJETIVOMision
 * also run a countdown and spawn enemy soldiers. Start sets per-scene spawn limits and scales
 * Energia by INICIO.NIVEL. OnTriggerEnter subtracts Energia or credits resources to INICIO,
 * resizes the bar and destroys the object at zero. Update polls shared state each frame: it shows
 * or hides OBJETIVO, drives the Timer text and starts Tiempo, which ticks the min:seg clock. When
 * that clock passes zero, INICIO.STATES becomes 1 and GENERAR spawns soldiers until MaximoGenerado
 * runs out. Atacado, min and seg are static, so all instances share one clock and one attacked
 * flag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class EnergiaConstruccion : MonoBehaviour
{
	/// <summary>
	/// Marks the object that owns the mission countdown and spawner; only it runs Tiempo, resets
	/// the clock and sets INICIO.MisOk on death.
	/// </summary>
	public bool OBJETIVOMision;
	int TotalSoldados;
	public float Energia;
	public bool MinaOro;
	public bool MinaHierro;
	public bool Arbusto;
	public bool Madera;
	public bool Edificio;
	public bool WALL;
	public bool GENERADOR;
	/// <summary>
	/// Static, so a hit on any building turns it on for every instance and changes the shared timer
	/// colour and tick speed.
	/// </summary>
	static public bool Atacado;
	bool AtacadoPpal;
	/// <summary>
	/// Seconds and minutes of the countdown, shared by all instances; Update prints them and Tiempo
	/// decrements them.
	/// </summary>
	static public int seg=0;
	/// <summary>
	/// Seconds between spawns in GENERAR; Start recomputes it from the level.
	/// </summary>
	public float TiempoGenerado=10;
	/// <summary>
	/// Soldiers this spawner may still create; GENERAR decrements it and turns GENERADOR off at
	/// zero or below.
	/// </summary>
	public float MaximoGenerado=10;
	/// <summary>
	/// Busy flag that lets only one GENERAR coroutine spawn and wait at a time, even though Update
	/// starts one every frame.
	/// </summary>
	bool Pas;
	bool INIS;
	static public int min = 2;
	public GameObject[] SoldadoENE;
	public GameObject ARMAS;
	public GameObject Barra;
	public GameObject BarraTodo;
	public GameObject EXPLO;
	Quaternion rot = Quaternion.identity;
	bool Corre;
	public GameObject Tocon;
	public GameObject OBJETIVO;
	public GameObject Timer;
	public bool Muro;
	/// <summary>
	/// Set on the killing hit so later triggers in the same frame, before Destroy takes effect,
	/// cannot count the death twice.
	/// </summary>
	bool Muerto;
	bool Contado;
	bool Tiemp2;
	/// <summary>
	/// Full-health reference for the bar ratio; it stays 5 unless Start copies a scaled Energia
	/// into it.
	/// </summary>
	float EnergiaTemp = 5;
	int TotalEnemTemp;
	int EneSMap;
	/// <summary>
	/// Exclusive upper bound for the SoldadoENE prefab index in GENERAR, so Maximus 3 picks among
	/// elements 0 to 2.
	/// </summary>
	int Maximus;
	bool Refor;
	/// <summary>
	/// Integer copy of MaximoGenerado, refreshed whenever the spawn count is set or reset.
	/// </summary>
	public int MAXGEX;

	public IEnumerator Start ()
	{
		// Higher levels spawn faster: NIVEL 4 gives 10 - 2 = 8 seconds; the next check keeps it at
		// least 1.
		TiempoGenerado = 10 - (INICIO.NIVEL / 2);
		if (!(TiempoGenerado > 1))
			TiempoGenerado = 1;
		// Only the mission object picks scene limits; each matching scene name sets the soldier
		// total, spawn budget, prefab range and INICIO.CAMP, and min = 10 starts the clock at
		// 10:00.
		if (OBJETIVOMision == true) {
			if (Application.loadedLevelName == "Battle") {
				TotalSoldados = 120;
				EneSMap = 23;
				MaximoGenerado = TotalSoldados - 60;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 9;
				INICIO.CAMP = 8;
			}
			if (Application.loadedLevelName == "Escena1") {
				TotalSoldados = 1;
				MaximoGenerado = TotalSoldados;
				min = 10;
				INICIO.CAMP = 0;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 1;
				ARMAS.SetActive (false);
			}
			if (Application.loadedLevelName == "Escena2") {
				TotalSoldados = 2;
				MaximoGenerado = TotalSoldados;
				min = 10;
				INICIO.CAMP = 0;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 1;
				ARMAS.SetActive (false);
			}
			if (Application.loadedLevelName == "Escena3") {
				TotalSoldados = 3;
				MaximoGenerado = TotalSoldados;
				min = 10;
				INICIO.CAMP = 1;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 2;
				ARMAS.SetActive (false);
			}
			if (Application.loadedLevelName == "Escena4") {
				TotalSoldados = 4;
				MaximoGenerado = TotalSoldados;
				min = 10;
				INICIO.CAMP = 1;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 2;
				ARMAS.SetActive (false);
			}
			if (Application.loadedLevelName == "Escena5") {
				TotalSoldados = 8;
				MaximoGenerado = TotalSoldados;
				min = 10;
				INICIO.CAMP = 1;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 2;
				ARMAS.SetActive (false);
			}
			if (Application.loadedLevelName == "Escena6") {
				TotalSoldados = 8;
				MaximoGenerado = TotalSoldados;
				min = 10;
				INICIO.CAMP = 2;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 3;
				ARMAS.SetActive (false);
			}
			if (Application.loadedLevelName == "Escena7") {
				TotalSoldados = 10;
				MaximoGenerado = TotalSoldados;
				min = 10;
				INICIO.CAMP = 2;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 3;
				ARMAS.SetActive (false);
			}
			if (Application.loadedLevelName == "Escena8") {
				TotalSoldados = 10;
				EneSMap = 5;
				MaximoGenerado = TotalSoldados - EneSMap;
				min = 10;
				INICIO.CAMP = 3;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 3;
				ARMAS.SetActive (false);
			}
			if (Application.loadedLevelName == "Escena9") {
				TotalSoldados = 12;
				EneSMap = 10;
				// The subtraction can go below zero, e.g. 12 - 20 = -8; GENERAR then still spawns
				// one soldier before turning GENERADOR off, and the death handler skips the
				// ObjetivoEnemigos reduction.
				MaximoGenerado = TotalSoldados - (10 + 10);
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 3;
				INICIO.CAMP = 3;
				ARMAS.SetActive (false);
			}
			if (Application.loadedLevelName == "Escena10") {
				TotalSoldados = 12;
				EneSMap = 10;
				MaximoGenerado = TotalSoldados - (10 + 15);
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 3;
				INICIO.CAMP = 3;
				ARMAS.SetActive (false);
			}
			if (Application.loadedLevelName == "Escena11") {
				TotalSoldados = 12;
				EneSMap = 10;
				MaximoGenerado = TotalSoldados - 25;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 3;
				INICIO.CAMP = 4;
			}
			if (Application.loadedLevelName == "Escena12") {
				TotalSoldados = 16;
				EneSMap = 10;
				MaximoGenerado = TotalSoldados - (10 + 20);
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 3;
				INICIO.CAMP = 4;
			}
			if (Application.loadedLevelName == "Escena13") {
				TotalSoldados = 16; 
				EneSMap = 15;
				MaximoGenerado = TotalSoldados - (15 + 20);
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 3;
				INICIO.CAMP = 4;
			}
			if (Application.loadedLevelName == "Escena14") {
				TotalSoldados = 16; 
				EneSMap = 15;
				MaximoGenerado = TotalSoldados - 15;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 3;
				INICIO.CAMP = 5;
			}
			if (Application.loadedLevelName == "Escena15") {
				TotalSoldados = 24; 
				EneSMap = 15;
				MaximoGenerado = TotalSoldados - 15;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 4;
				INICIO.CAMP = 5;
			}
			if (Application.loadedLevelName == "Escena16") {
				TotalSoldados = 32; 
				EneSMap = 15;
				MaximoGenerado = TotalSoldados - 15;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 4;
				INICIO.CAMP = 5;
			}
			if (Application.loadedLevelName == "Escena17") {
				TotalSoldados = 48; 
				EneSMap = 20;
				MaximoGenerado = TotalSoldados - 20;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 4;
				INICIO.CAMP = 5;
			}
			if (Application.loadedLevelName == "Escena18") {
				TotalSoldados = 57; 
				EneSMap = 20;
				MaximoGenerado = TotalSoldados - 40;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 5;
				INICIO.CAMP = 5;
			}
			if (Application.loadedLevelName == "Escena19") {
				TotalSoldados = 65; 
				EneSMap = 20;
				MaximoGenerado = TotalSoldados - 40;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 5;
				INICIO.CAMP = 5;
			}
			if (Application.loadedLevelName == "Escena20") {
				TotalSoldados = 75; 
				EneSMap = 20;
				MaximoGenerado = TotalSoldados  - 40;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 5;
				INICIO.CAMP = 6;
			}
			if (Application.loadedLevelName == "Escena21") {
				TotalSoldados = 90; 
				EneSMap = 20;
				MaximoGenerado = TotalSoldados - 50;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 5;
				INICIO.CAMP = 6;
			}
			if (Application.loadedLevelName == "Escena22") {
				TotalSoldados = 110; 
				EneSMap = 20;
				MaximoGenerado = TotalSoldados - 60;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 6;
				INICIO.CAMP = 6;
			}
			if (Application.loadedLevelName == "Escena23") {
				TotalSoldados = 120; 
				EneSMap = 20;
				MaximoGenerado = TotalSoldados - 60;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 6;
				INICIO.CAMP = 6;
			}
			if (Application.loadedLevelName == "Escena24") {
				TotalSoldados = 120; 
				EneSMap = 20;
				MaximoGenerado = TotalSoldados - 60;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 6;
				INICIO.CAMP = 6;
			}
			if (Application.loadedLevelName == "Escena25") {
				TotalSoldados = 120; 
				EneSMap = 23;
				MaximoGenerado = TotalSoldados - 60;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 6;
				INICIO.CAMP = 7;
			}
			if (Application.loadedLevelName == "Escena26") {
				TotalSoldados = 120; 
				EneSMap = 23;
				MaximoGenerado = TotalSoldados - 60;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 7;
				INICIO.CAMP = 7;
			}
			if (Application.loadedLevelName == "Escena27") {
				TotalSoldados = 120; 
				EneSMap = 23;
				MaximoGenerado = TotalSoldados - 60;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 7;
				INICIO.CAMP = 7;
			}
			if (Application.loadedLevelName == "Escena28") {
				TotalSoldados = 120; 
				EneSMap = 23;
				MaximoGenerado = TotalSoldados - 60;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 7;
				INICIO.CAMP = 7;
			}
			if (Application.loadedLevelName == "Escena29") {
				TotalSoldados = 120; 
				EneSMap = 23;
				MaximoGenerado = TotalSoldados - 60;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 8;
				INICIO.CAMP = 7;
			}
			if (Application.loadedLevelName == "Escena30") {
				TotalSoldados = 120; 
				EneSMap = 23;
				MaximoGenerado = TotalSoldados - 60;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 8; 
				INICIO.CAMP = 7;
			}
			if (Application.loadedLevelName == "Escena31") {
				TotalSoldados = 120;
				EneSMap = 23;
				MaximoGenerado = TotalSoldados - 60;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 8;
				INICIO.CAMP = 7;
			}
			if (Application.loadedLevelName == "Escena32") {
				TotalSoldados = 120; 
				EneSMap = 23;
				MaximoGenerado = TotalSoldados - 60;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 9;
				INICIO.CAMP = 7;
			}
			if (Application.loadedLevelName == "Escena33") {
				TotalSoldados = 120; 
				EneSMap = 23;
				MaximoGenerado = TotalSoldados - 60;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 9;
				INICIO.CAMP = 8;
			}
			if (Application.loadedLevelName == "Escena34") {
				TotalSoldados = 120; 
				EneSMap = 23;
				MaximoGenerado = TotalSoldados - 60;
				min = 10;
				MAXGEX = ((int)(MaximoGenerado));
				Maximus = 9;
				INICIO.CAMP = 8;
			}
			// Seeds the shared enemy objective with this scene's total; Update restores the same
			// value whenever it drops to zero or below.
			INICIO.ObjetivoEnemigos = TotalSoldados;
			INICIO.Vision = 0;
		}
		// Counted here and decremented again when the object is tagged "Muerto" or destroyed by
		// hits, so the two must stay paired.
		Contado = gameObject.tag == "Construction";
		if (Contado)
			INICIO.ENEMIGOSRestar++;
		if (Edificio == true) {
			// Buildings get tougher with level: with NIVEL 6, 6/3 + 1 gives a factor of 3, so 100
			// energy becomes 300, and EnergiaTemp records it as full health.
			Energia *= (INICIO.NIVEL / 3) + 1;
			EnergiaTemp = Energia;
		}
		// Resource nodes scale more slowly; NIVEL 8 gives 8/4 + 1 = 3.
		if (MinaOro == true || MinaHierro == true || Arbusto == true || Madera == true) {
			Energia *= (INICIO.NIVEL / 4) + 1;
			EnergiaTemp = Energia;
		}
		TotalEnemTemp = min;
		// Incremented for each instance and decremented on either death path, so it tracks live
		// instances.
		INICIO.Denominacion++;
		BarraTodo.SetActive (false);
		// The short wait lets other objects finish their own Start before INICIO.AnalizaEnemigos
		// is raised.
		yield return new WaitForSeconds (0.04f);

				INICIO.AnalizaEnemigos = true;
	}
	
	void Update ()
	{
		
		if (OBJETIVO != null)
		{
			// Makes OBJETIVO's collider taller (6) while INICIO.SelecUnity is on and lower (2)
			// otherwise, changing only the y size.
			if (OBJETIVO.GetComponent(typeof(BoxCollider))!=null)
			{
				if (INICIO.SelecUnity==true)
				{
					
						var col = ((BoxCollider)(OBJETIVO.GetComponent (typeof(BoxCollider)))).size;
						col.y = 6;
						((BoxCollider)(OBJETIVO.GetComponent(typeof(BoxCollider)))).size = col;
						
					}else{
						var col = ((BoxCollider)(OBJETIVO.GetComponent (typeof(BoxCollider)))).size;
						col.y = 2;
						((BoxCollider)(OBJETIVO.GetComponent(typeof(BoxCollider)))).size = col;
						
					}

			}
		}
		// Publishes the shared minute count to INICIO every frame.
		INICIO.MINIT = min;
		if (OBJETIVOMision == true)
			if (INICIO.ObjetivoEnemigos <= 0) {
				Tiemp2 = false;
				Pas = false;
				INICIO.ObjetivoEnemigos = TotalSoldados;
				Atacado = false;
				MaximoGenerado = TotalSoldados;
				min = 10;
				seg = 0;
				INIS = false;
				INICIO.STATES = 0;
				MAXGEX = ((int)(MaximoGenerado));
				Tiemp2 = false;
				AtacadoPpal=false;
			}
		if (Timer != null) {
			if (INICIO.STATES == 0) {
				// Green channel of the timer text shows attack state: 1 when calm, 0.6 when
				// attacked, 0.1 when the mission building itself was hit.
				if (Atacado==true)
				{
					if(AtacadoPpal==true)
					{
						var color = ((TextMesh)Timer.GetComponent (typeof(TextMesh))).color;
						color.g = 0.1f;
						((TextMesh)Timer.GetComponent (typeof(TextMesh))).color = color;
					}
					else
					{
						var color = ((TextMesh)Timer.GetComponent (typeof(TextMesh))).color;
						color.g = 0.6f;
						((TextMesh)Timer.GetComponent (typeof(TextMesh))).color = color;
					}
				}
				else
				{
					var color = ((TextMesh)Timer.GetComponent (typeof(TextMesh))).color;
					color.g = 1;
					((TextMesh)Timer.GetComponent (typeof(TextMesh))).color = color;
				}
				// Pads single-digit seconds, so 9 minutes 5 seconds prints as "9:05".
				if (seg >= 10)
					((TextMesh)Timer.GetComponent (typeof(TextMesh))).text = min + ":" + seg;
				if (seg < 10)
					((TextMesh)Timer.GetComponent (typeof(TextMesh))).text = min + ":0" + seg;
				// Started every frame, but Tiempo returns at once unless this is the mission
				// object and no tick is pending.
				StartCoroutine (Tiempo ());
			} else if (INICIO.STATES == 1) {
				((TextMesh)Timer.GetComponent (typeof(TextMesh))).text = string.Empty;
				// State 1 means the countdown has expired; the timer text is blanked and the
				// spawner runs, with Pas keeping it to one spawn per interval.
				if (GENERADOR == true)
					StartCoroutine (GENERAR ());
			}
		}
		// Weapons are shown only after an attack and only above level 5.
		if (Atacado == true)
			if (ARMAS != null)
				if (INICIO.NIVEL > 5) {
					ARMAS.SetActive (true);
				}
		// Each resource type shows its OBJETIVO marker only while its own INICIO.SelecUnity flag
		// is set.
		if (Madera == true && OBJETIVO != null) {
			if (INICIO.SelecUnity2 == true) {
				OBJETIVO.SetActive (true);
			} else {
				
				OBJETIVO.SetActive (false);
			}
		}
		if (Arbusto == true && OBJETIVO != null) {
			if (INICIO.SelecUnity3 == true) {
				OBJETIVO.SetActive (true);
			} else {
				
				OBJETIVO.SetActive (false);
			}
		}
		if (MinaHierro == true && OBJETIVO != null) {
			if (INICIO.SelecUnity5 == true) {
				OBJETIVO.SetActive (true);
			} else {
				
				OBJETIVO.SetActive (false);
			}
		}
		if (MinaOro == true && OBJETIVO != null) {
			if (INICIO.SelecUnity4 == true) {
				OBJETIVO.SetActive (true);
			} else {
				
				OBJETIVO.SetActive (false);
			}
		}
		// Buildings and walls share the main SelecUnity flag.
		if (Edificio == true || WALL == true) {
			if (INICIO.SelecUnity == true) {
				OBJETIVO.SetActive (true);
			} else {
				
				OBJETIVO.SetActive (false);
			}
		}
		// Objects killed elsewhere by retagging are removed here, leaving a stump for trees and
		// undoing the counts made in Start.
		if (gameObject.tag == "Muerto") {
			if (Madera == true)
				Instantiate (Tocon, gameObject.transform.position, rot);
			INICIO.Denominacion--;
			INICIO.ENEMIGOSRestar--;
			Destroy (gameObject);
		}
	}
	
	void OnTriggerEnter (Collider c)
	{
		// Any player weapon except on walls sets INICIO.Vision to 1000; a hit on a building also
		// raises Atacado, and on the mission building AtacadoPpal too.
		if (c.name == ("ARMA") || c.name == ("ARMABola")|| c.name == ("ARMAFlecha2") || c.name == ("ARMAFlecha") || c.name == ("ARMABolaEXP(Clone)")) {
			if (WALL==false)
				INICIO.Vision = 1000;
			if (Edificio == true) {
				if (OBJETIVOMision==true)
				{
					AtacadoPpal=true;
					Atacado = true;
				}
				else
					Atacado=true;
			}
		}
		// Resource pickups that touch this object are destroyed, except those named "Select".
		if (c.tag=="Snow"|| c.tag=="Bayas"|| c.tag=="Madera"|| c.tag=="Gold"|| c.tag=="Gain")
			if (c.name!="Select")
				Destroy (c.gameObject);
		if (c.name == ("ARMA") || c.name == ("ARMAG")|| c.name == ("ARMAR") || c.name == ("ARMAM") || c.name == ("ARMABolaEXP(Clone)") || c.name == ("ARMAFlecha")|| c.name == ("ARMAFlecha2")) {
			// Combat weapons only damage non-resource objects, while gathering tools (ARMAG,
			// ARMAM, ARMAR) pass the check on any object; a tool on the wrong target changes no
			// Energia and only refreshes the bar.
			if (Muerto==false)
			if (((c.name == ("ARMA") || c.name == ("ARMAFlecha")|| c.name == ("ARMAFlecha2") || c.name == ("ARMABolaEXP(Clone)")) && (MinaOro == false && MinaHierro == false && Madera == false && Arbusto == false)) || (c.name == ("ARMAG") || c.name == ("ARMAM") || c.name == ("ARMAR"))) {
				
				// Damage is 1 plus the upgrade bonus for sword and arrow, 2 plus the magic bonus
				// for the second arrow type, and a flat 20 for the explosive ball.
				if (c.name == ("ARMA") && MinaOro == false && MinaHierro == false && Madera == false && Arbusto == false) {
					
						Energia=Energia-1-INICIO.Sword;
					BarraTodo.SetActive (true);
				}
				if (c.name == ("ARMAFlecha") && MinaOro == false && MinaHierro == false && Madera == false && Arbusto == false) {
					
						Energia=Energia-1-INICIO.Arrow;
					BarraTodo.SetActive (true);
				}
				if (c.name == ("ARMAFlecha2") && MinaOro == false && MinaHierro == false && Madera == false && Arbusto == false) {
					
						Energia=Energia-2-INICIO.Magic;
					BarraTodo.SetActive (true);
				}
				if (c.name == ("ARMABolaEXP(Clone)") && MinaOro == false && MinaHierro == false && Madera == false) {
					Energia -= 20;
					BarraTodo.SetActive (true);
				}
				// Gathering removes 1 energy and credits 1 plus a bonus to both the stock and its
				// Temp counter, but only while the stock is below INICIO.AlmacenGeneral; a full
				// store makes the hit do nothing.
				if (MinaOro == true && c.name == ("ARMAG") && INICIO.Gold < INICIO.AlmacenGeneral) {
						INICIO.Gold=INICIO.Gold+1+INICIO.HERRERO;
					Energia -= 1;
					INICIO.GoldTemp=INICIO.GoldTemp+1+INICIO.HERRERO;
					BarraTodo.SetActive (true);
				} else if (MinaHierro == true && c.name == ("ARMAG") && INICIO.Iron < INICIO.AlmacenGeneral) {
						INICIO.Iron=INICIO.Iron+1+INICIO.HERRERO;
					Energia -= 1;
					INICIO.IronTemp=INICIO.IronTemp+1+INICIO.HERRERO;
					BarraTodo.SetActive (true); 
				} else if (Madera == true && c.name == ("ARMAM") && INICIO.Wood < INICIO.AlmacenGeneral) {
						INICIO.Wood=INICIO.Wood+1+INICIO.CARPINTERO;
					Energia -= 1;
					INICIO.WoodTemp=INICIO.WoodTemp+1+INICIO.CARPINTERO;
					BarraTodo.SetActive (true);
				} else if (Arbusto == true && c.name == ("ARMAR") && INICIO.Baya < INICIO.AlmacenGeneral) {
						INICIO.Baya=INICIO.Baya+1+INICIO.ALMACEN;
					Energia -= 1;
					INICIO.BayaTemp=INICIO.BayaTemp+1+INICIO.ALMACEN;
					BarraTodo.SetActive (true);
				}
				// Bar width is the fraction of health left: 150 of 300 energy scales Barra's x to
				// 0.5.
				float Calc = Energia / EnergiaTemp;
				var col = this.Barra.transform.localScale;
				col.x = Calc;
				this.Barra.transform.localScale = col;
				// Energia is clamped to 0 so the object can die only once; it leaves a stump for
				// trees and an explosion effect.
				if (Energia <= 0) {
					Energia = 0;
					Muerto = true;
					GameObject objeto;
					GameObject objeto2;
					if (Madera == true)
						objeto = Instantiate (Tocon, gameObject.transform.position, rot) as GameObject;
					objeto2 = Instantiate (EXPLO, gameObject.transform.position, rot) as GameObject;
					INICIO.ENEMIGOS--;
					INICIO.Denominacion--;
					if (Contado)
						INICIO.ENEMIGOSRestar--;
					if (OBJETIVOMision==true)
						INICIO.MisOk=true;
					// A dying spawner removes its unspent budget from the objective count, so
					// soldiers it never created need not be killed.
					if (MaximoGenerado>0)
						if (GENERADOR==true)
							INICIO.ObjetivoEnemigos  = (int)(INICIO.ObjetivoEnemigos  - MaximoGenerado );
					
					// Each destroyed object is worth 50 points.
					INICIO.Puntos += 50;
					Destroy (gameObject);
				}
				
			}
			
			
		}
	}
	
	public IEnumerator GENERAR ()
	{
		// Spawning pauses while INICIO.ENEMIGOSRestar is 50 or more.
		if(INICIO.ENEMIGOSRestar>=50)
			yield break;
		// Pas stays true for the TiempoGenerado wait, so spawns are spaced by that interval.
		if (Pas == false) {
			Pas = true;
			GameObject objeto4;
			// The int overload of Random.Range excludes its upper bound, so the index runs from 0
			// to Maximus - 1.
			objeto4 = Instantiate (SoldadoENE[Random.Range (0,Maximus)], gameObject.transform.position, rot) as GameObject;
			// Each test draws a new number from 1 to 4, so the four sides are not equally likely:
			// 1/4, then 3/16, then 9/64, and the last side gets the remaining 27/64. The side
			// offset runs from -9 to 8 and is applied in the object's local space.
			if (Random.Range (1, 5) == 1) {
				objeto4.transform.Translate (Random.Range (-9, 9), 0, -12);
			} else if (Random.Range (1, 5) == 2) {
				objeto4.transform.Translate (12, 0, Random.Range (-9, 9));
				
			} else if (Random.Range (1, 5) == 3) {
				objeto4.transform.Translate (Random.Range (-9, 9), 0, 12);
				
			} else {
				objeto4.transform.Translate (-12, 0, Random.Range (-9, 9));
			}
			INICIO.ENEMIGOS++;
			// GENERAR stops spawning once MaximoGenerado reaches zero; the spawn also raises the
			// INICIO.Reseteo and INICIO.Reset flags.
			MaximoGenerado -= 1;
			if (MaximoGenerado<=0)
				GENERADOR=false;
			INICIO.Reseteo=true;
			INICIO.Reset=true;
			yield return new WaitForSeconds (TiempoGenerado);
			Pas = false;
		}
	}
	
	public IEnumerator Tiempo ()
	{
		// Only the mission object ticks the shared clock.
		if (OBJETIVOMision==false)
			yield break;
		// Tiemp2 stays true through the wait, so the many coroutines Update starts produce one
		// tick per interval.
		if (Tiemp2 == false) {
			
			Tiemp2=true;
			seg--;
			
			// Seconds wrap into minutes: 10:00 becomes 9:59 on the first tick.
			if (seg < 0) {
				min--;
				seg = 59;
			}
			
			
			// The clock expires one tick after 0:00. It switches INICIO.STATES to 1 and turns the
			// spawner on, leaving Tiemp2 false for the next reset.
			if (min < 0) {
				Tiemp2 = false;
				INIS = true;
				INICIO.STATES = 1;
				GENERADOR = true;
				yield break;
			}
			// An attack speeds the countdown: 0.9 s per tick after any building is hit, and 0.01 s
			// after the mission building is hit.
			if(Atacado==false)
				yield return new WaitForSeconds (1);
				else
				if(AtacadoPpal==true)
					yield return new WaitForSeconds (0.01f);
				else
					yield return new WaitForSeconds (0.9f);
			Tiemp2=false;
		}
	}
}

/*
 * Holds the game's shared state in static fields and drives scene start-up, object tagging and
 * level changes. Start runs Lect to turn saved building flags into generation flags, sizes the
 * target arrays from Denominacion, then calls Analisis. Analisis claims scene objects one at a
 * time by retagging each result of GameObject.FindWithTag. Update reruns Analisis when Reset is
 * set and AnalisisPlayers when AnalisisPlay is set, and it shows the mission panel when MisOk is
 * set. Ciudad and MissionOKs add surviving player units to the unit totals, clear per-level
 * counters and reload the "Ciudad" scene through Loader; the rest are UI handlers for panels,
 * cameras and game speed.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

[System.Serializable]
public class INICIO : MonoBehaviour {

public static int Puntos;

public static int FLAGRanking;

public static float TotalElementos;

public static float Elementos;

public static int BarraLoad;

public static int FLAG;

public static int RankingPos;

public static bool TODOOK;

public static int Pos;

public static int TIMER;

public static int TIMERIni;

public static int TIMERMax;

/// <summary>
/// Sets the size of Objetivo and the four resource arrays in Start and bounds every search loop in
/// Analisis, so it must be set before this component's Start runs in a new scene.
/// </summary>
public static int Denominacion;

/// <summary>
/// When true, Update calls Analisis, which sets it back to false at its end.
/// </summary>
public static bool Reset;

public static bool Seleccion;

public static bool AnalizaEnemigos;

/// <summary>
/// When true, Update calls AnalisisPlayers, which clears it again.
/// </summary>
public static bool AnalisisPlay;

public static bool AnalizaPlayers;

/// <summary>
/// Allocated with Denominacion+900 slots, but Analisis only writes the first Denominacion of them.
/// </summary>
public static GameObject[] Objetivo;

public static GameObject[] ObjetivoRecursos;

public static GameObject[] ObjetivoRecursos2;

public static GameObject[] ObjetivoRecursos3;

public static GameObject[] ObjetivoRecursos4;

public GameObject[] CantidadUnidades;

public GameObject[] CAMARAS;

public GameObject ZOOMx;

public static bool ZOOM;

public GameObject ZoomMas;

public GameObject ZoomMenos;

public GameObject HuirX;

public GameObject Reclutas;

public static int ObjetivoEnemigos;

public static float NAlm;

public static bool NoReclutar;

public static Vector2 PosicionMap;

public static bool MisOk;

/// <summary>
/// Guard checked by Update; Analisis sets it to true on entry and to false once its scans finish.
/// </summary>
bool Analizando;	//Start 0

bool AnalizandoPlayers;	//analisis 0

public static bool HD;

public static bool SelecUnity;

public static bool SelecUnity2;

public static bool SelecUnity3;

public static bool SelecUnity4;

public static bool SelecUnity5;

public static bool Carg;

public static bool GrupoPausa1;

public static bool GrupoPausa2;

public static bool GrupoPausa3;

public static bool GrupoPausa4;

public static bool SelecConst;

public static bool Centros;

public static bool HUIRs;

public static bool HUIRstop;

public static int MINIT;

public static int STATES; //0.- normal 1.- generar en construccion 

public static int TORRE1; //0.- no 1.- si se ha hecho la torre

/// <summary>
/// TORRE2 to TORRE4 follow the same 0/1 rule as TORRE1; Lect resets each one to 0 and sets
/// GeneTOWER.
/// </summary>
public static int TORRE2;

public static int TORRE3;

public static int TORRE4;

/// <summary>
/// Almacx, Minax, Barrax and Mercax are cleared by Lect, which then sets GeneTOWER2, but only when
/// the matching level (ALMACEN, HERRERO, BARRACAS, TradeON) is at least 1.
/// </summary>
public static int Almacx;

public static int Minax;

public static int Barrax;

public static int Mercax;

public static int TOWER;//0.- no se ha creado 1.- si se ha creado

public static bool GeneTOWER;	//1.- se ha creado la torre genera 1 nivel mas

public static bool GeneTOWER2;	//1.- se ha creado la torre genera 1 nivel mas

public static bool TorresGuardar;	//0.- no se ha creado ninguna torre generada

//:::::::::::::::recursos::::::::
public static int Gold ;
public static int Wood;
public static int Iron;
public static int ALM;
public static int ASE;
public static int MIN;
public static int BAR;
public static int MER;
//:::::::::::::::::::::::::::::::

public static int X1 = 0;

public static int Contar;

public static int Abandonos;

public static int Abandonos2;

public static int GoldTemp;

public static int WoodTemp;

public static int IronTemp;

public static int BayaTemp;

public static int Sword = 0;

public static int Arrow = 0;

public static int Arrow2 = 0;

public static int Shield = 0;

public static int Balistica = 0;

public static int Magic = 0;

public static int VeloWood = 0;

public static int Tuto = 0;	//0.- ninguno, 1.- Top cuadrado, 2.- Fronterero

public static int Units = 0;

public static int Arqueros;

public static int Mago1;

public static int Mago2;

public static int Guerreros;

public static int Pikeros;

public static int Assasin;

public static int Caballero;

public static int Caballero2;

public static int Catapulta;

public static int Cannon;

/// <summary>
/// The fields ending in T are a snapshot of the unit counters, taken at the end of Start.
/// </summary>
public static int ArquerosT;

public static int Mago1T;

public static int Mago2T;

public static int GuerrerosT;

public static int PikerosT;

public static int AssasinT;

public static int CaballeroT;

public static int Caballero2T;

public static int CatapultaT;

public static int CannonT;

public static float NIVEL;

public static int Reco = 0;
public static int Carp = 0;
public static int Min = 0;
public static int UNIDADESCons;

public static bool Archery;

public static bool Pikeman;

public static bool Wizar;

public static bool CaballeroX;

public static bool CatapultaX;

public static bool CannonX;

public static bool AssasinX;

public static bool Caballero2X;

public static bool Mago2X;

public static bool GuerreroX;

public static bool MEJOR;      //off mejores unidades grupo a

public static bool START;

public static bool Recluta;	//recluta tras derrota

public static GameObject ObjetivoTemporal;

public static GameObject ArbolTemporal;

public static GameObject ArbolTemporal2;

public static GameObject ArbolTemporal3;

public static GameObject ArbolTemporal4;

public static GameObject CentroUrbano;

public GameObject TRADE;

public GameObject TRADEbtn;

public static int Minero;

public static int Recolector;

public static float CENTROCIUDAD ;

public static int UNIDADES;

public static int FORJA;

public static int BARRACAS;

public static int TradeMejora;

public static int RELIGION;

public static int HERRERO;

public static int ALMACEN;
public static int Vision;

/// <summary>
/// Holds the operation returned by LoadLevelAsync in Loader.
/// </summary>
public static AsyncOperation async;

public static bool DetenGrupo;

public static string TIMERS ;

//::::::::Control de Grupos
public static string MiPlayerON = "-";
public static int GRUPOS = 1;
public static bool GruposON = true;
public static bool DetenAtaque;
//:::::::::::::::::::::::::

public static bool GenePlay;

public static bool GenePlay2;

public static bool GenePlay3;

public static bool GenePlay4;

public static bool GenePlay5;

public static bool Refuerzos;

public static int Play1; //centro urbano

public static int Play21; //almacen

public static int Play3; //red

public static bool CIUDADELA;  //menuCiudadela

public static bool CURSOR;    //menuCiudadela:arcos

public static bool Reseteo; //reset objetivo;

public static bool Salvar = false; //Salva 1 vez y espera

public static bool Cargar = false; //Carga 1 vez y espera

public static bool Cursor = false; //Cursor

public static bool AldeanoMIN = true;

public GameObject[] BotonesUnit;

public static int ENEMIGOSRestar = 0;

public static int CAMP;

public static int TradeON;

/// <summary>
/// Starts at 1, so with CARPINTERO also at 1 the first Lect run clears it and sets GeneTOWER2.
/// </summary>
public static int Aserrx = 1;

public static int AlmacenGeneral = 65;

public static int Baya = 15;

/// <summary>
/// Recruit allowance: RECLUTAR lowers it by one per recruit, and both Ciudad and MissionOKs set it
/// back to 5.
/// </summary>
public static int Bar = 5;

public static int Carpintero = 1;

public static int CARPINTERO = 1;

/// <summary>
/// Cap on the sum of the twelve unit counters checked in Ciudad and MissionOKs; a slot is counted
/// only while that sum is still below this value.
/// </summary>
public static int Population = 5;

public static string[] a = new string[]{"162345","000000000000000000","3456345","gh2333g","2342y2432422","1111111111111","True,False,False,True,True,False,True","$123123º","@51511","%€#@~€","|#@~€||g","gsdfgd","wertwee","·-`´`´ñ","´THFFDFV","a232","262543453","734652345_","j00000000000000000000000000","kysfdggdf","l3233332322343","ñhsdfgsdfg","02222220","11º231º24121","4323452345","dfghdfgh7","8cvbnfgj","9565564","[234234","234234]","(234234","52345234)","Sintaxys","Error","Plot","Command","Insomnia","PelreDor"};

public static float TIMERcol = 1;

/// <summary>
/// Overwritten with Denominacion during Start.
/// </summary>
public static int ENEMIGOS =  100;

/// <summary>
/// Fixed at 900 slots, so DenominacionPlayer must stay at or below 900 or the loops that index it
/// throw.
/// </summary>
public static GameObject[] ObjetivoPlayer = new GameObject[900];

public GameObject MejorasCentroCiudad,MejorasUnidades,MejorasCuarteles,MejorasAserra,MejorasMina,MejorasAlmacen,ArquerosF,GOLD,WOOD,IRON,BAYA,RESTO,Alma,MisionOK,SalirPartida,Ciudadela,BtnCiudadela;

/// <summary>
/// Bounds the loops over ObjetivoPlayer in AnalisisPlayers, Ciudad and MissionOKs.
/// </summary>
public static int DenominacionPlayer;

//::::::::Lista de jugadores (ListarJugadores)
public static int tienda;
public static Vector3 positio;
public static Vector3 positions;
public static int Limitador;
public static int Limit;
public static int[] Puntaje;
public static int[] Punto;
public static float escala;
public static Vector3[] Posi;
//:::::::::::::::::::::::::

private int INI = 0;

public int FIN;//cantidad de imagenes

/// <summary>
/// Unity runs an IEnumerator Start as a coroutine, so the waits below spread set-up over several
/// frames.
/// </summary>
IEnumerator Start() {
X1 = 0;
Carg = false;
// Lect runs as its own coroutine: its TORRE1 check happens before this line returns, and the rest
// of its checks run alongside the steps below.
StartCoroutine(Lect());

if(NIVEL<0){NIVEL=0;}
Ciudadela.SetActive(false);
// The object named "CargaPlayers" becomes the retreat target that HUIR gives to the ArbolTemporal
// fields.
CentroUrbano = GameObject.Find("CargaPlayers");
// The arrays must exist before Analisis writes into them; the extra slots leave room beyond
// Denominacion.
Objetivo = new GameObject[Denominacion+900];
ObjetivoRecursos = new GameObject[Denominacion+50];
ObjetivoRecursos2 = new GameObject[Denominacion+50];
ObjetivoRecursos3 = new GameObject[Denominacion+50];
ObjetivoRecursos4 = new GameObject[Denominacion+50];
// WaitForSeconds uses scaled time, so this wait never ends while Time.timeScale is 0.
yield return new WaitForSeconds(0.1f);
Analisis();
ENEMIGOS = Denominacion;
yield return new WaitForSeconds(0.1f);
//ANALIZA NUMERO DE ENEMIGOS MAXIMO
ArquerosT = Arqueros; Mago1T = Mago1; Mago2T = Mago2; GuerrerosT = Guerreros; PikerosT = Pikeros; AssasinT = Assasin;
CaballeroT = Caballero; Caballero2T = Caballero2; CatapultaT = Catapulta; CannonT = Cannon;
}

//Vuelve a analizar tras cada generacion (Reset), cada nuevo jugador (AnalisisPlay) y la mision cumplida (MisOk)
void Update(){
// Analisis runs at most once per Reset, because it clears Reset before it returns.
if(Reset == true && Analizando == false){Analisis();}
if(AnalisisPlay == true && AnalizandoPlayers == false){AnalisisPlayers();}
// MisOk is cleared before Miss starts, so each request starts only one coroutine.
if(MisOk == true){MisOk = false; StartCoroutine(Miss());}
}

/// <summary>
/// FindWithTag returns one object with the tag, and each loop renames the object it finds so it is
/// not found again. Each pass therefore claims a different object until none are left, and the
/// remaining slots get null. Example: with 3 objects tagged "Arbol" and Denominacion 5,
/// ObjetivoRecursos2[0..2] hold them, now tagged "Madera", and slots 3 and 4 are null.
/// </summary>
public virtual void Analisis(){ //Ejecuta cuando lo llaman
	//Análisis
	Analizando=true;
	// When Reseteo is set, up to Denominacion "Finish" objects become "Construction" first, so the
	// next loop turns them, together with any objects already tagged "Construction", into
	// "Finish".
	if(Reseteo){
	for(int i=0;i<Denominacion;i++){
	//Localiza sitios de construccion preparados
	Objetivo[i] = GameObject.FindWithTag("Finish");
		if(Objetivo[i] != null){
			Objetivo[i].tag = "Construction";
			}	
		}
	}
	
	// Objetivo ends up holding the objects found by this loop, replacing anything the Reseteo loop
	// stored.
	for(int i=0;i<Denominacion;i++){
	//Localiza sitios de edificios destruidos
	Objetivo[i] = GameObject.FindWithTag("Construction");
		if(Objetivo[i] != null){
			Objetivo[i].tag = "Finish";
			}	
		}
		
	// The four resource tags are only renamed when Reseteo is false, so a reset pass leaves
	// resources untagged for the next normal pass.
	if(!Reseteo){	//(Oro-Toxico-Madera)		
		for(int i=0;i<Denominacion;i++){
			ObjetivoRecursos[i] = GameObject.FindWithTag("Rubble");
				if(ObjetivoRecursos[i] != null){
					ObjetivoRecursos[i].tag = "Gain";
					}
				}
		for(int i2=0;i2<Denominacion;i2++){
			ObjetivoRecursos4[i2] = GameObject.FindWithTag("Oro");
				if(ObjetivoRecursos4[i2] != null){
					ObjetivoRecursos4[i2].tag = "Gold";
				}
			}
		for(int i1=0;i1<Denominacion;i1++){
			ObjetivoRecursos2[i1] = GameObject.FindWithTag("Arbol");
				if(ObjetivoRecursos2[i1] != null){
					ObjetivoRecursos2[i1].tag = "Madera";
					}
				}
		for(int i3=0;i3<Denominacion;i3++){
			ObjetivoRecursos3[i3] = GameObject.FindWithTag("Bush");
				if(ObjetivoRecursos3[i3] != null){
					ObjetivoRecursos3[i3].tag = "Bayas";
					}
				}	
	}
		// Clearing Reseteo means the next Reset pass skips the Finish-to-Construction step unless
		// something sets Reseteo again.
		Reseteo = false;
		Analizando=false;
		AnalizaPlayers = true;
	Reset = false;
	START = true;
}

/// <summary>
/// Fills only empty slots, so players found earlier stay in place. A destroyed object compares
/// equal to null in Unity, so its slot is filled again. Each found player is retagged from "Player"
/// to "Target" so that FindWithTag moves on to the next one.
/// </summary>
public virtual void AnalisisPlayers(){

AnalizandoPlayers=true;

	for(int i=0;i<DenominacionPlayer;i++){
		if(ObjetivoPlayer[i] == null){
	//Localiza sitios de PLAYERS
			ObjetivoPlayer[i] = GameObject.FindWithTag("Player");
				if(ObjetivoPlayer[i] != null){
					ObjetivoPlayer[i].tag = "Target";
					}
				
			}
		}
		
		AnalisisPlay = false;
		AnalizandoPlayers = false;	
}


//alerta que estas en la cuidad
public virtual void CentroDeGobierno(){	//icono
	
}
//***************

//alerta que estas en el establo
public virtual void Establos(){//icono
}
//***************

public virtual void Ciudad(){

		// Each slot's name is matched against the clone names; the matching counter goes up and
		// the object is renamed "0" so a later call cannot count it again. The Population check
		// runs per slot, so counting stops at the cap. Example: Population 5 and Carpintero 1 with
		// five archers found gives Arqueros 4, then the sum reaches 5 and the fifth archer is
		// skipped.
		for(int i=0;i<DenominacionPlayer;i++){
		//Localiza sitios de TROPAS Y CIVIL (1 avo-2 generano-3 armado-4 mago-5 fantasma-6 caballo-7 cañon)	
		if(ObjetivoPlayer[i] != null && Population > Arqueros+Mago1+Mago2+Guerreros+Pikeros+Caballero+Caballero2+Catapulta+Minero+Carpintero+Recolector+Cannon){
			if(ObjetivoPlayer[i].name == "Player Archer(Clone)"){//arq 4 atk
				Arqueros++;
				ObjetivoPlayer[i].name = "0";
			}
			if(ObjetivoPlayer[i].name == "Player ArmoredKnight(Clone)"){//cab brt
				Caballero2++;
				ObjetivoPlayer[i].name = "0";
			}
			if(ObjetivoPlayer[i].name == "Player Assasin(Clone)"){//ast
				Assasin++;
				ObjetivoPlayer[i].name = "0";
			}
			if(ObjetivoPlayer[i].name == "Player Caballero(Clone)"){//cab
				Caballero++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Player Guerrero(Clone)"){//gue
				Guerreros++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Player Mago(Clone)"){//mag
				Mago1++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Player Mago2(Clone)"){//mg2
				Mago2++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Player Pikero(Clone)"){//pik
				Pikeros++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Player Catapult(Clone)"){//cat
				Catapulta++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Aldeano Carpintero(Clone)"){//hbx
				Carpintero++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Aldeano Mina(Clone)"){//hmx
				Minero++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Aldeano Recolector(Clone)"){//hax
				Recolector++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Player Ballista(Clone)"){//can
				Cannon++;
				ObjetivoPlayer[i].name = "0";
			}
		}//***********************************			
	}
		
		// Counts calls to Ciudad; on the sixth call the counter goes back to 0 and CENTROCIUDAD
		// drops by one if it is at least 1, for example from 2 to 1.
		Abandonos2++;
		Bar=5;
		Recluta=false;
		if(Abandonos2>=6){	//6 errores te resta melloras
		Abandonos2=0;
		if(CENTROCIUDAD>=1){CENTROCIUDAD-=1;}		//pierdes mejoras
		}						


// Resets the shared timer in EnergiaConstruccion to 10 minutes and 0 seconds, and clears its
// attacked flag, for the next scene.
EnergiaConstruccion.Atacado = false;
EnergiaConstruccion.min=10;
EnergiaConstruccion.seg=0;
STATES = 0;

BayaTemp = 0;
IronTemp = 0;
GoldTemp = 0;
Bar = 5;
WoodTemp = 0;

ZOOM=false;
if(NIVEL>0){
if(CENTROCIUDAD>=1){EnergiaConstruccion.Atacado = false;}
}

// Counts how many times Ciudad has run.
Contar++;

ENEMIGOSRestar = 0;

Min = 0;
Reco = 0;
Carp = 0;

Play1 = 0;
Play3 = 0;
Play21 = 0;

SelecConst = false;
SelecUnity4 = false;
SelecUnity = false;
GenePlay = false;
GenePlay2 = false;
GenePlay3 = false;
GenePlay5 = false;
GenePlay4 = false;
// Start in the reloaded scene sizes its arrays from whatever value this holds by then.
Denominacion = 0; //asigna en reproduccion
DenominacionPlayer = 0; //asigna en Playerlectura
// Loader restores normal speed and starts loading "Ciudad" again.
StartCoroutine(Loader());
}

/// <summary>
/// Toggle: the first call points all four ArbolTemporal targets at CentroUrbano; the next call
/// clears them to null and raises HUIRstop, which nothing in this class resets.
/// </summary>
public virtual void HUIR(){

	if(HUIRs==false){	//off
	
	HUIRs=true;
	ArbolTemporal = CentroUrbano;
	ArbolTemporal4 = CentroUrbano;
	ArbolTemporal2 = CentroUrbano;
	ArbolTemporal3 = CentroUrbano;

	
	}else{	//on
		if(HUIRs){
	
		HUIRstop=true;
	HUIRs=false;
	ArbolTemporal = null;
	ArbolTemporal2 = null;
	ArbolTemporal4 = null;
	ArbolTemporal3 = null;

		}
	}
}

//********VELOCIDAD 1X
public virtual void x1(){
//Escritorio 
SelecConst = false;
SelecUnity2 = false;
SelecUnity3 = false;
SelecUnity4 = false;
SelecUnity5 = false;
SelecUnity = false;
GenePlay = false;
GenePlay2 = false;
GenePlay3 = false;
GenePlay5 = false;
GenePlay4 = false;
		// Cycles X1 through 0, 1 and 2, giving time scales of 1, 2 and 3. Example: X1 0 becomes 1,
		// so the speed is 2×; the third press gives X1 0 and 1×.
		if(X1 == 0){
			X1 = 1;
			Time.timeScale = 1+X1;
			}else if(X1 == 1){
				X1 = 2;
		Time.timeScale = 1+X1;
			}else if(X1 == 2){
				X1 = 0;
		Time.timeScale = 1+X1;
		}
}
//**********************

public virtual void CiudadelaOn(){  //Entrar CIUDADELA
SelecConst = false;
SelecUnity4 = false;
SelecUnity = false;
GenePlay = false;
GenePlay2 = false;
GenePlay3 = false;
GenePlay5 = false;
GenePlay4 = false;
CIUDADELA = true;
// A time scale of 0 pauses the scaled game while the citadel panel is open.
Time.timeScale = 0;
Ciudadela.SetActive(true);
}
public virtual void CiudadelaOff(){  //Entrar CIUDADELA
CIUDADELA = false;
// Returns to the speed chosen by x1 rather than to a fixed 1×.
Time.timeScale = 1+X1;
Ciudadela.SetActive(false);
}
public virtual void ArqueroOn(){  //Entrar 
ArquerosF.SetActive(true);
}
public virtual void ArqueroOff(){  //Entrar 
ArquerosF.SetActive(false);
}


public virtual void MejorasUnidadesOn(){
MejorasUnidades.SetActive(true);
}
public virtual void MejorasUnidadesOff(){
MejorasUnidades.SetActive(false);
}

public virtual void MejorasCentroCiudadOn(){
MejorasCentroCiudad.SetActive(true);
}
public virtual void MejorasCentroCiudadOff(){
MejorasCentroCiudad.SetActive(false);
}

public virtual void MejorasCuartelesOn(){
MejorasCuarteles.SetActive(true);
}
public virtual void MejorasCuartelesOff(){
MejorasCuarteles.SetActive(false);
}

public virtual void MejorasAserraOn(){
MejorasAserra.SetActive(true);
}
public virtual void MejorasAserraOff(){
MejorasAserra.SetActive(false);
}

public virtual void MejorasMinaOn(){
MejorasMina.SetActive(true);
}
public virtual void MejorasMinaOff(){
MejorasMina.SetActive(false);
}

public virtual void MejorasAlmacenOn(){
MejorasAlmacen.SetActive(true);
}
public virtual void MejorasAlmacenOff(){
MejorasAlmacen.SetActive(false);
}

//Salida 
public virtual void Exit(){
// Application.Quit does nothing inside the Unity editor; it only closes a built player.
Application.Quit();
}

public virtual void SalidaPartOn(){
SalirPartida.SetActive(true);
}
public virtual void SalidaPartOff(){
// Restores the speed chosen by x1, which also ends a pause such as the one Miss sets.
Time.timeScale = 1+X1;
SalirPartida.SetActive(false);
}

//ABRIR PUESTO
public virtual void TradesOn(){
TRADE.SetActive(true);
}
public virtual void TradesOff(){
Time.timeScale = 1+X1;
TRADE.SetActive(false);
}
//****

public virtual void MapasCam(){
// Needs at least four entries in CAMARAS; the map view switches on entries 1 and 3, and CityCam
// switches on 0 and 2.
CAMARAS[0].SetActive(false);
CAMARAS[1].SetActive(true);
CAMARAS[2].SetActive(false);
CAMARAS[3].SetActive(true);
}

public virtual void CityCam(){
CAMARAS[0].SetActive(true);
CAMARAS[1].SetActive(false);
CAMARAS[2].SetActive(true);
CAMARAS[3].SetActive(false);
}

//Recluta
public virtual void RECLUTAR(){
// Allows one recruit until Recluta is reset, and only while Bar is above 0. Example: Bar 5 becomes
// 4 and Recluta becomes true; later calls do nothing until Ciudad or MissionOKs clears Recluta.
if(Recluta == false){
if(Bar <= 0){return;}
Recluta = true;
Bar--;
	if(Recluta){
	
	}

}
}	//end void
//********

//Cuando finaliza la misión autoasignar recursos
public virtual void MissionOKs(){
//elimina PLAYERS guardados transformando en conversion real (enrequecimiento bélico)
		for(int i=0;i<DenominacionPlayer;i++){
		//Localiza sitios de TROPAS Y CIVIL (1 avo-2 generano-3 armado-4 mago-5 fantasma-6 caballo-7 cañon)	
		if(ObjetivoPlayer[i] != null && Population > Arqueros+Mago1+Mago2+Guerreros+Pikeros+Caballero+Caballero2+Catapulta+Minero+Carpintero+Recolector+Cannon){
			// Uses the same counting and "0" renaming as Ciudad, with the same Population cap,
			// before the level advances.
			if(ObjetivoPlayer[i].name == "Player Archer(Clone)"){//arq 4 atk
				Arqueros++;
				ObjetivoPlayer[i].name = "0";
			}
			if(ObjetivoPlayer[i].name == "Player ArmoredKnight(Clone)"){//cab brt
				Caballero2++;
				ObjetivoPlayer[i].name = "0";
			}
			if(ObjetivoPlayer[i].name == "Player Assasin(Clone)"){//ast
				Assasin++;
				ObjetivoPlayer[i].name = "0";
			}
			if(ObjetivoPlayer[i].name == "Player Caballero(Clone)"){//cab
				Caballero++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Player Guerrero(Clone)"){//gue
				Guerreros++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Player Mago(Clone)"){//mag
				Mago1++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Player Mago2(Clone)"){//mg2
				Mago2++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Player Pikero(Clone)"){//pik
				Pikeros++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Player Catapult(Clone)"){//cat
				Catapulta++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Aldeano Carpintero(Clone)"){//hbx
				Carpintero++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Aldeano Mina(Clone)"){//hmx
				Minero++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Aldeano Recolector(Clone)"){//hax
				Recolector++;
				ObjetivoPlayer[i].name = "0";
				}
			if(ObjetivoPlayer[i].name == "Player Ballista(Clone)"){//can
				Cannon++;
				ObjetivoPlayer[i].name = "0";
			}
		}//***********************************			
		}

	// Raises the level by one; Start in the next scene only clamps NIVEL when it is negative.
	NIVEL = NIVEL+1;
	Denominacion = 0;
	DenominacionPlayer = 0;
	Min = 0;
	Reco = 0;
	Carp = 0;
	
	Play21 = 0;
	Play1 = 0;
	Play3 = 0;
	
	BayaTemp = 0;
	ENEMIGOSRestar = 0;
	IronTemp = 0;
	Abandonos=0;
	Abandonos2=0;
	GoldTemp = 0;
	WoodTemp = 0;
	// Resetting X1 makes later calls to CiudadelaOff, SalidaPartOff and TradesOff restore 1×
	// speed.
	X1 = 0;
	ZOOM=false;
	Bar=5;
	Recluta=false;

	SelecConst = false;
	
EnergiaConstruccion.Atacado = false;
EnergiaConstruccion.min=10;
EnergiaConstruccion.seg=0;
	STATES = 0;
	SelecUnity4 = false;
	SelecUnity = false;
	GenePlay = false;
	GenePlay2 = false;
	GenePlay3 = false;
	GenePlay5 = false;
	GenePlay4 = false;

	Denominacion = 0; //asigna en reproduccion
DenominacionPlayer = 0; //asigna en Playerlectura
	
EnergiaConstruccion.Atacado = false;	
StartCoroutine(Loader());
}
//================================

public virtual void ZOOMxx(){
// Uses whether ZoomMenos is visible as the current zoom state, swaps the two buttons and sets the
// animator's "Estados" integer to 1 for zoom in and 2 for zoom out.
if(ZoomMenos.activeSelf == false){	//off
ZoomMas.SetActive(false);
ZoomMenos.SetActive(true);
ZOOM = true;
ZOOMx.GetComponent<Animator>().SetInteger ("Estados",1);
}
else{
ZoomMas.SetActive(true);
ZoomMenos.SetActive(false);
ZOOM = false;
ZOOMx.GetComponent<Animator>().SetInteger ("Estados",2);
}
}
	
	/// <summary>
	/// Sets Time.timeScale to 1 before the wait; if the game stays paused, for example after Miss,
	/// WaitForSeconds would never finish and the load would never start.
	/// </summary>
	public  virtual IEnumerator Loader(){	//carga pantalla
		STATES = 0;
		Time.timeScale =1;
		Salvar = true; //Empieza a guardar done = true
		Carg = true;
		yield return new WaitForSeconds(0.2f);
		// Starts an asynchronous load of the "Ciudad" scene, which replaces the current one when
		// done; the operation is kept in async.
		async = Application.LoadLevelAsync("Ciudad");
	}
	
	/// <summary>
	/// Waits one second of scaled time, then shows the mission panel and pauses the game until
	/// Loader or a panel handler restores the speed.
	/// </summary>
	public virtual IEnumerator Miss(){
	yield return new WaitForSeconds(1);
MisionOK.SetActive(true);
Time.timeScale = 0;
		}
	
	/// <summary>
	/// Turns saved building flags into generation flags, with a 0.01 s wait between checks. Each
	/// TORRE flag equal to 1 is cleared and sets GeneTOWER; each building flag also needs its level
	/// to be at least 1 before it is cleared and sets GeneTOWER2.
	/// </summary>
	public virtual IEnumerator Lect(){
			
			if(TORRE1 == 1){
			TORRE1 = 0;
			GeneTOWER = true;
			}
			yield return new WaitForSeconds(0.01f);	//leo torre 2
			if(TORRE2 == 1){
			TORRE2 = 0;
			GeneTOWER = true;
			}
			yield return new WaitForSeconds(0.01f);	//leo torre 3
			if(TORRE3 == 1){
			TORRE3 = 0;
			GeneTOWER = true;
			}
			yield return new WaitForSeconds(0.01f);	//leo torre 4
			if(TORRE4 == 1){
			TORRE4 = 0;
			GeneTOWER = true;
			}
			yield return new WaitForSeconds(0.01f);	//leo Almac funciona
			// A storehouse flag stays at 1 while ALMACEN is 0, so a later Lect run can still pick
			// it up.
			if(Almacx == 1 && ALMACEN >= 1){
			Almacx = 0;
			GeneTOWER2 = true;
			}
			yield return new WaitForSeconds(0.01f);	//leo Aserr
			if(Aserrx == 1 && CARPINTERO >= 1){
			Aserrx = 0;
			GeneTOWER2 = true;
			}
			yield return new WaitForSeconds(0.01f);	//leo Mina
			if(Minax == 1 && HERRERO >= 1){
			Minax = 0;
			GeneTOWER2 = true;
			}
			yield return new WaitForSeconds(0.01f);	//leo Barraca
			if(Barrax == 1 && BARRACAS >= 1){
			Barrax = 0;
			GeneTOWER2 = true;
			}
			yield return new WaitForSeconds(0.01f);	//leo Mercado
			if(Mercax == 1 && TradeON >= 1){
			Mercax = 0;
			GeneTOWER2 = true;
			}
			yield return new WaitForSeconds(0.01f);

	}//***


}//**********************************

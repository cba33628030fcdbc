/*
 * Spawns the TORRE prefab at this object's position when a shared spawn request in INICIO matches
 * this object's name. Under GeneTOWER, objects named "Tower (1)" to "Tower (4)" each spawn once,
 * guarded by INICIO.TORRE1 to TORRE4. Under GeneTOWER2, five named buildings each spawn once,
 * guarded by their own x flag and a required INICIO count of at least 1. Each successful spawn
 * marks its slot as used and clears the request flag.
 */
using UnityEngine;

[System.Serializable]
public class GenerarTower : MonoBehaviour {
    /// <summary>
    /// Set to identity in the constructor, so every spawned copy is unrotated.
    /// </summary>
    private Quaternion rot;
    public GameObject TORRE;
    public GenerarTower() { rot = Quaternion.identity; }
	public virtual void Start () {

	}
	
	public virtual void Update () {
             // All instances share these static flags. The first one whose Update runs with a
             // matching name and a free slot clears GeneTOWER, so one request spawns at most one
             // tower. If no object matches, GeneTOWER stays true.
             if(INICIO.GeneTOWER) {
            if (gameObject.name == "Tower (1)" && INICIO.TORRE1 == 0) {
                INICIO.TORRE1 = 1; INICIO.GeneTOWER = false;
                GameObject O3DServer = ((GameObject)GameObject.Instantiate(TORRE, gameObject.transform.position, rot));
                            // Returning skips the GeneTOWER2 check for this object in this frame.
                            return;
            }
                   else if (gameObject.name == "Tower (2)" && INICIO.TORRE2 == 0) {
                INICIO.TORRE2 = 1; INICIO.GeneTOWER = false;
                GameObject O3DServer1 = ((GameObject)GameObject.Instantiate(TORRE, gameObject.transform.position, rot));
                            return;
            }
                   else if (gameObject.name == "Tower (3)" && INICIO.TORRE3 == 0) {
                INICIO.TORRE3 = 1; INICIO.GeneTOWER = false;
                GameObject O3DServer2 = ((GameObject)GameObject.Instantiate(TORRE, gameObject.transform.position, rot));
                            return;
            }
                   else if (gameObject.name == "Tower (4)" && INICIO.TORRE4 == 0) {
                INICIO.TORRE4 = 1; INICIO.GeneTOWER = false;
                GameObject O3DServer3 = ((GameObject)GameObject.Instantiate(TORRE, gameObject.transform.position, rot));
                return;
            }
             }

         if (INICIO.GeneTOWER2) {
            // Besides a free slot, each building needs its INICIO counter to be at least 1. For
            // example, ALMACEN spawns only while Almacx is 0 and INICIO.ALMACEN >= 1.
            if (gameObject.name == "ALMACEN" && INICIO.Almacx == 0 && INICIO.ALMACEN >= 1){
                // Setting Almacx to 1 blocks any later spawn at ALMACEN.
                INICIO.Almacx = 1; INICIO.GeneTOWER2 = false;
                GameObject O3DServer4 = ((GameObject)GameObject.Instantiate(TORRE, gameObject.transform.position, rot));
                       }
            else if (gameObject.name == "ASERRADERO" && INICIO.Aserrx == 0 && INICIO.CARPINTERO >= 1){
                INICIO.Aserrx = 1; INICIO.GeneTOWER2 = false;
                GameObject O3DServer5 = ((GameObject)GameObject.Instantiate(TORRE, gameObject.transform.position, rot));
                       }
            else if (gameObject.name == "MINA" && INICIO.Minax == 0 && INICIO.HERRERO >= 1) {
                INICIO.Minax = 1; INICIO.GeneTOWER2 = false;
                GameObject O3DServer6 = ((GameObject)GameObject.Instantiate(TORRE, gameObject.transform.position, rot));
                       }
            else if (gameObject.name == "BARRACA" && INICIO.Barrax == 0 && INICIO.BARRACAS >= 1){
                INICIO.Barrax = 1; INICIO.GeneTOWER2 = false;
                GameObject O3DServer7 = ((GameObject)GameObject.Instantiate(TORRE, gameObject.transform.position, rot));
                       }
            else if (gameObject.name == "MERCADO" && INICIO.Mercax == 0 && INICIO.TradeON >= 1) {
                INICIO.Mercax = 1; INICIO.GeneTOWER2 = false;
                GameObject O3DServer8 = ((GameObject)GameObject.Instantiate(TORRE, gameObject.transform.position, rot));
            }
        }
	}
}

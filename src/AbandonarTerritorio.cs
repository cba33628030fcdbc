/*
 * Button handlers that act on the static game state in INICIO. As and pAs show and hide panel A,
 * and pAss quits the application. Os leaves the current territory and RESETEAR restores new-game
 * values. Both Os and RESETEAR set INICIO.Salvar to true and then load the Ciudad scene.
 */
using UnityEngine;

public class AbandonarTerritorio : MonoBehaviour {
	public GameObject A;
	
	// Use this for initialization
	public void Start () {		
	}
	
	public void As () {
		A.SetActive (true);
	}
	public void Os () {
		A.SetActive (false);
		INICIO.NIVEL -=1;
		INICIO.Abandonos +=1;
		INICIO.Bar=5;
		// Every third abandon resets the counter and costs one CENTROCIUDAD. For example,
		// Abandonos goes from 2 to 3, then back to 0, and CENTROCIUDAD drops from 2 to 1; a
		// CENTROCIUDAD of 0 stays 0.
		if (INICIO.Abandonos >= 3){
			INICIO.Abandonos=0;
			if (INICIO.CENTROCIUDAD >= 1)
			INICIO.CENTROCIUDAD -=1;	
		}		
		EnergiaConstruccion.Atacado = false;
		
		INICIO.Salvar = true;
        Application.LoadLevel ("Ciudad");

    }
	public void pAs () {
		A.SetActive (false);
	}
	public void pAss () {
        Application.Quit();
    }
	/// <summary>
	/// Most values return to 0, but Baya starts at 15, Population at 5, AlmacenGeneral at 65 and
	/// both carpenter counts at 1.
	/// </summary>
	public void RESETEAR () {
		INICIO.NIVEL = 0;
		INICIO.Gold = 0;
		INICIO.Wood = 0;
		INICIO.Iron = 0;
		INICIO.Baya = 15;
		INICIO.Population = 5;
		INICIO.Sword = 0;
		INICIO.Arrow = 0;
		INICIO.Shield= 0;
		INICIO.Magic = 0;
		INICIO.Balistica = 0;
		INICIO.TOWER = 0;
		INICIO.Arqueros = 0;
		INICIO.Mago1 = 0;
		INICIO.Mago2 = 0;
		INICIO.Guerreros = 0;
		INICIO.Pikeros = 0;
		INICIO.Assasin = 0;
		INICIO.Caballero = 0;
		INICIO.Caballero2 = 0;
		INICIO.Catapulta = 0;
		INICIO.Cannon = 0;
		INICIO.Minero = 0;
		INICIO.Carpintero = 1;
		INICIO.Recolector = 0;
		INICIO.AlmacenGeneral = 65;
		INICIO.CENTROCIUDAD = 0;
		INICIO.ALMACEN = 0;
		INICIO.HERRERO = 0;
		INICIO.BARRACAS = 0;
		INICIO.CARPINTERO = 1;
		INICIO.Puntos = 0;
		INICIO.Archery = false;
		INICIO.Pikeman = false;
		INICIO.Wizar = false;
		INICIO.CaballeroX = false;
		INICIO.CatapultaX = false;
		INICIO.CannonX = false;
		INICIO.AssasinX = false;
		INICIO.Caballero2X = false;
		INICIO.GuerreroX = false;
		INICIO.Mago2X = false;
		
		PositionMap.X = 0;
		PositionMap.Y = 0;
		
		EnergiaConstruccion.Atacado = false;
		
		INICIO.TradeMejora = -10;
		INICIO.TradeON = 0;
		INICIO.Tuto = 0;
		INICIO.TradeMejora = 0;
		INICIO.Mercax = 0;	
		INICIO.Tuto = 0;
		INICIO.Bar = 5;		
		INICIO.Abandonos2 = 0;		
		INICIO.Abandonos = 0;
		
		INICIO.X1 = 0;
		INICIO.TradeON = 0;
		INICIO.NAlm = 0;
		
		INICIO.TORRE1 = 0;
		INICIO.TORRE2 = 0;
		INICIO.TORRE3 = 0;
		INICIO.TORRE4 = 0;
		
		
		INICIO.Salvar = true;
        Application.LoadLevel ("Ciudad");
	}
}

using UnityEngine;

public class SalvaRank : MonoBehaviour {
	public void Start () {
		// Sets a global flag; the saving itself happens wherever INICIO.SalvarRank is read.
		INI.SalvarRank = true;//SALVA MI RANK
	}

	public void Update () {	
	}
}

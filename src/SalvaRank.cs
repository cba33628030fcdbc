using UnityEngine;

public class SalvaRank : MonoBehaviour {
	public void Start () {
		// Sets a global flag; PuntoCPlayer saves the score file when it reads INI.SalvarRank.
		INI.SalvarRank = true;//SALVA MI RANK
	}

	public void Update () {	
	}
}

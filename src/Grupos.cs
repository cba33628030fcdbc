/*
 * Drives the four group buttons: Update reveals them as INICIO.CENTROCIUDAD grows, and Grupo1 to
 * Grupo4 each toggle unit selection for their group through shared INICIO flags.
 * DenominacionPlayer, the count that gates opening a selection, is raised by EnergiaCPlayer.Start.
 * GrupON flips GruposON and the X marker together.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.CrossPlatformInput;

[System.Serializable]
public class Grupos : MonoBehaviour {

	public GameObject[] hq;
	public GameObject X;
	public GameObject NoTocar;
	
	public virtual void Update () {

		// hq[0] appears from a count of 0, and the others at 2, 3 and 4; nothing here hides a
		// button again once it is shown.
		if (INICIO.CENTROCIUDAD >= 0) {
			
			hq [0].SetActive (true);
		}
		if (INICIO.CENTROCIUDAD >= 2) {
			hq [1].SetActive (true);
		}
		if (INICIO.CENTROCIUDAD >= 3) {
			hq [2].SetActive (true);
		}
		if (INICIO.CENTROCIUDAD >= 4) {
			hq [3].SetActive (true);
		}
	}

	public virtual void Grupo1()
	{
		// Each group button checks only SelecUnity, so pressing a different group while one is
		// being selected closes the selection instead of switching to that group.
		if (INICIO.SelecUnity == false) {
			NoTocar.SetActive (true);

			// GRUPOS and the target are reset even when there are no player units, but the
			// selection itself only opens if DenominacionPlayer is above zero; else NoTocar hides
			// again.
			INICIO.ObjetivoTemporal=null;
			INICIO.GRUPOS = 1;

			if (INICIO.DenominacionPlayer > 0) {
	
				INICIO.GenePlay = false;
			
				INICIO.SelecUnity=true;
				INICIO.SelecUnity2=false;
				INICIO.SelecUnity3=false;
				INICIO.SelecUnity4=false;
				INICIO.SelecConst=false;
			} else {
				NoTocar.SetActive (false);
			}
		} else {
			// Closing restores Time.timeScale to 1 plus X1, the same value the close buttons in
			// EsperaIMagen set.
			Time.timeScale = 1+INICIO.X1;
			INICIO.SelecUnity=false;
			NoTocar.SetActive (false);
		}
	}
	/// <summary>
	/// Same flow as Grupo1, with GRUPOS set to 2.
	/// </summary>
	public virtual void Grupo2()
	{
		if (INICIO.SelecUnity == false) {
		INICIO.ObjetivoTemporal=null;
		INICIO.GRUPOS = 2;
						NoTocar.SetActive (true);
			if (INICIO.DenominacionPlayer > 0) {
				INICIO.GenePlay = false;
				INICIO.SelecUnity=true;
				INICIO.SelecUnity2=false;
				INICIO.SelecUnity3=false;
				INICIO.SelecUnity4=false;
				INICIO.SelecConst=false;
			} else {
				NoTocar.SetActive (false);
			}

		} else {
			Time.timeScale = 1+INICIO.X1;
			INICIO.SelecUnity=false;
			NoTocar.SetActive (false);
		}
	}
	public virtual void Grupo3()
	{
		if (INICIO.SelecUnity == false) {
		INICIO.ObjetivoTemporal=null;
		INICIO.GRUPOS = 3;
						NoTocar.SetActive (true);

			if (INICIO.DenominacionPlayer > 0) {
				INICIO.GenePlay = false;
				INICIO.SelecUnity=true;
				INICIO.SelecUnity2=false;
				INICIO.SelecUnity3=false;
				INICIO.SelecUnity4=false;
				INICIO.SelecConst=false;
			} else {
				NoTocar.SetActive (false);
			}
		} else {
			Time.timeScale = 1+INICIO.X1;
			INICIO.SelecUnity=false;
			NoTocar.SetActive (false);
		}
	}
	public virtual void Grupo4()
	{
		if (INICIO.SelecUnity == false) {
		INICIO.ObjetivoTemporal=null;
		INICIO.GRUPOS = 4;
						NoTocar.SetActive (true);
			if (INICIO.DenominacionPlayer > 0) {
				INICIO.GenePlay = false;
				INICIO.SelecUnity=true;
				
				INICIO.SelecUnity2=false;
				INICIO.SelecUnity3=false;
				INICIO.SelecUnity4=false;
				INICIO.SelecConst=false;
			} else {
				NoTocar.SetActive (false);
			}
		} else {
			Time.timeScale = 1+INICIO.X1;
			INICIO.SelecUnity=false;
			NoTocar.SetActive (false);
		}
	}

	/// <summary>
	/// The else if always holds when it is reached, so each call flips GruposON and shows X exactly
	/// when it becomes true.
	/// </summary>
	public virtual void GrupON()
	{
		if (INICIO.GruposON == true) {
			INICIO.GruposON = false;
			X.SetActive (false);
		} else if (INICIO.GruposON == false) {
			INICIO.GruposON = true;
			X.SetActive (true);
		}
	}

}

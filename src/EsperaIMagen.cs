/*
 * Keeps one piece of the group and selection interface in step with the shared INICIO flags, and
 * offers the buttons that close a selection. Update picks its behaviour from the name of its own
 * GameObject and reapplies the visibility of a and b, or the Image tint, every frame, so the
 * INICIO flags are the only state and the widgets just mirror them. Every stop method clears
 * Recluta and SelecUnity, sets DetenGrupo and puts Time.timeScale back to 1 plus X1. The numbered
 * ones also set or clear one GrupoPausa flag, which the Defensivo and Act widgets then show.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;            //Needed for Lists.
using System;

[System.Serializable]
public class EsperaIMagen : MonoBehaviour
{

	public GameObject a;
	public GameObject b;

	public virtual void Start()
	{

	}
	public virtual void Update () {
		// Each SelecUnit marker is offset by one: SelecUnit (1) follows SelecUnity2, up to
		// SelecUnit (4), which follows SelecUnity5.
		if (this.gameObject.name == "SelecUnit (1)")
			if (INICIO.SelecUnity2 == true) {
				a.SetActive (true);
			} else {
				a.SetActive (false);
			}
		if (this.gameObject.name == "SelecUnit (2)") {
			if (INICIO.SelecUnity3 == true) {
				a.SetActive (true);
			} else {
				a.SetActive (false);
			}
		}
		if (this.gameObject.name == "SelecUnit (3)") {
			if (INICIO.SelecUnity4 == true) {
				a.SetActive (true);
			} else {
				a.SetActive (false);
			}
		}
		if (this.gameObject.name == "SelecUnit (4)")
			if (INICIO.SelecUnity5 == true) {
				a.SetActive (true);
			} else {
				a.SetActive (false);
			}

		// A group button is tinted green while INICIO.GRUPOS names it, and only then does
		// SelecUnity show or hide a and b; for a group that is not selected, they keep whatever
		// state they last had.
		if (this.gameObject.name == "Grupo (1)") {

			if (INICIO.GRUPOS == 1) {
				GetComponent<Image> ().color = new Vector4 (0f, 2f, 0f, 1f);

				if (INICIO.SelecUnity == true) {
					a.SetActive (true);
					b.SetActive (true);
				} else {
					a.SetActive (false);
					b.SetActive (false);
				}
			} else {
				GetComponent<Image> ().color = new Vector4 (1f, 1f, 1f, 1f);
			}
		}
		if (this.gameObject.name == "Grupo (2)") {
			if (INICIO.GRUPOS == 2) {
				GetComponent<Image> ().color = new Vector4 (0f, 2f, 0f, 1f);

				if (INICIO.SelecUnity == true) {
					a.SetActive (true);
					b.SetActive (true);
				} else {
					a.SetActive (false);
					b.SetActive (false);
				}
			} else {
				GetComponent<Image> ().color = new Vector4 (1f, 1f, 1f, 1f);
			}
		}
		if (this.gameObject.name == "Grupo (3)") {
			if (INICIO.GRUPOS == 3) {
				GetComponent<Image> ().color = new Vector4 (0f, 2f, 0f, 1f);

				if (INICIO.SelecUnity == true) {
					a.SetActive (true);
					b.SetActive (true);
				} else {
					a.SetActive (false);
					b.SetActive (false);
				}
			} else {
				GetComponent<Image> ().color = new Vector4 (1f, 1f, 1f, 1f);
			}
		}
		if (this.gameObject.name == "Grupo (4)") {
			if (INICIO.GRUPOS == 4) {
				GetComponent<Image> ().color = new Vector4 (0f, 2f, 0f, 1f);

				if (INICIO.SelecUnity == true) {
					a.SetActive (true);
					b.SetActive (true);
				} else {
					a.SetActive (false);
					b.SetActive (false);
				}
			} else {
				GetComponent<Image> ().color = new Vector4 (1f, 1f, 1f, 1f);
			}
		}
		// Defensivo n shows both a and b while group n is paused through GrupoPausa n.
		if (this.gameObject.name == "Defensivo1") {
			if (INICIO.GrupoPausa1 == true) {
				a.SetActive (true);
				b.SetActive (true);
			} else {
				a.SetActive (false);
				b.SetActive (false);
			}
		}
		if (this.gameObject.name == "Defensivo2") {
			if (INICIO.GrupoPausa2 == true) {
				a.SetActive (true);
				b.SetActive (true);
			} else {
				a.SetActive (false);
				b.SetActive (false);
			}
		}
		if (this.gameObject.name == "Defensivo3") {
			if (INICIO.GrupoPausa3 == true) {
				a.SetActive (true);
				b.SetActive (true);
			} else {
				a.SetActive (false);
				b.SetActive (false);
			}
		}
		if (this.gameObject.name == "Defensivo4") {
			if (INICIO.GrupoPausa4 == true) {
				a.SetActive (true);
				b.SetActive (true);
			} else {
				a.SetActive (false);
				b.SetActive (false);
			}
		}
		// Act n swaps a and b: a shows while group n runs, and b shows while GrupoPausa n is set.
		if (this.gameObject.name == "Act (1)") {

			if (INICIO.GrupoPausa1 == true) {
				a.SetActive (false);
				b.SetActive (true);
			} else {
				a.SetActive (true);
				b.SetActive (false);
			}
		}
		if (this.gameObject.name == "Act (2)") {

			if (INICIO.GrupoPausa2 == true) {
				a.SetActive (false);
				b.SetActive (true);
			} else {
				a.SetActive (true);
				b.SetActive (false);
			}
		}
		if (this.gameObject.name == "Act (3)") {

			if (INICIO.GrupoPausa3 == true) {
				a.SetActive (false);
				b.SetActive (true);
			} else {
				a.SetActive (true);
				b.SetActive (false);
			}
		}
		if (this.gameObject.name == "Act (4)") {

			if (INICIO.GrupoPausa4 == true) {
				a.SetActive (false);
				b.SetActive (true);
			} else {
				a.SetActive (true);
				b.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Closes the selection without changing any GrupoPausa flag.
	/// </summary>
	public virtual void stop1()
	{

		INICIO.Recluta = false;
		Time.timeScale = 1+INICIO.X1;
		INICIO.DetenGrupo = true;
		INICIO.SelecUnity=false;
	}

	/// <summary>
	/// Example: stopArmas2 sets GrupoPausa2, so on the next Update Defensivo2 shows a and b and Act
	/// (2) swaps to b; stopArmasA2 clears it and reverses both.
	/// </summary>
	public virtual void stopArmas1()
	{

		INICIO.Recluta = false;
		Time.timeScale = 1+INICIO.X1;
		INICIO.GrupoPausa1 = true;
		INICIO.DetenGrupo = true;
		INICIO.SelecUnity=false;
	}
	public virtual void stopArmas2()
	{

		INICIO.Recluta = false;
		Time.timeScale = 1+INICIO.X1;
		INICIO.GrupoPausa2 = true;
		INICIO.DetenGrupo = true;
		INICIO.SelecUnity=false;
	}
	public virtual void stopArmas3()
	{

		INICIO.Recluta = false;
		Time.timeScale = 1+INICIO.X1;
		INICIO.GrupoPausa3 = true;
		INICIO.DetenGrupo = true;
		INICIO.SelecUnity=false;
	}
	public virtual void stopArmas4()
	{

		INICIO.Recluta = false;
		Time.timeScale = 1+INICIO.X1;
		INICIO.GrupoPausa4 = true;
		INICIO.DetenGrupo = true;
		INICIO.SelecUnity=false;
	}

	/// <summary>
	/// The A variants clear the pause flag for their group and otherwise match stopArmas1 to
	/// stopArmas4.
	/// </summary>
	public virtual void stopArmasA1()
	{

		INICIO.Recluta = false;
		Time.timeScale = 1+INICIO.X1;
		INICIO.GrupoPausa1 = false;
		INICIO.DetenGrupo = true;
		INICIO.SelecUnity=false;
	}
	public virtual void stopArmasA2()
	{

		INICIO.Recluta = false;
		Time.timeScale = 1+INICIO.X1;
		INICIO.GrupoPausa2 = false;
		INICIO.DetenGrupo = true;
		INICIO.SelecUnity=false;
	}
	public virtual void stopArmasA3()
	{

		INICIO.Recluta = false;
		Time.timeScale = 1+INICIO.X1;
		INICIO.GrupoPausa3 = false;
		INICIO.DetenGrupo = true;
		INICIO.SelecUnity=false;
	}
	public virtual void stopArmasA4()
	{

		INICIO.Recluta = false;
		Time.timeScale = 1+INICIO.X1;
		INICIO.GrupoPausa4 = false;
		INICIO.DetenGrupo = true;
		INICIO.SelecUnity=false;
	}


}

/*
 * Runs one destructible object that takes hits from enemy weapons, draws its health bar, explodes
 * on death and can spawn units on a timer. Start registers it in the shared INICIO counters.
 * Update shows the OBJETIVO marker while SelecConst is set, removes the object once something
 * retags it "Muerto", and turns any request from Genera, Genera2 or Genera3 into one run of
 * GENERAR. A death through hits lowers INICIO.ENEMIGOS, while removal by tag lowers Denominacion
 * and ENEMIGOSRestar instead.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;            //Needed for Lists.
using System;


[System.Serializable]
public class EnergiaCPlayer : MonoBehaviour
{

	public float Energia;
	public bool MinaOro;
	public bool MinaHierro;
	public bool Arbusto;
	public bool Madera;
	public bool GENERADOR;
	public bool GENERADOR2;
	public bool GENERADOR3;
	public float TiempoGeneradoINI=100;
	public float TiempoGenerado=10;
	bool	Pas;
	GameObject SoldadoENE;
	public GameObject GENE;
	public GameObject GENE2;
	public GameObject GENE3;
	public GameObject Barra;
	public GameObject BarraTodo;
	public GameObject EXPLO;
	Quaternion rot=Quaternion.identity;
	bool Corre;
	public GameObject Tocon;
	public GameObject OBJETIVO;
	public bool Muro;
	bool Muerto;
	/// <summary>
	/// Full energy, copied from Energia in Start; the bar width is Energia divided by this value.
	/// </summary>
	float EnergiaTemp=5;

	public IEnumerator Start ()
	{
		Vector3 Posicion = this.transform.position;
		Posicion.y = 0;
		this.transform.position = Posicion;
		EnergiaTemp=Energia;
		BarraTodo.SetActive (false);
		INICIO.DenominacionPlayer++;
		INICIO.AnalisisPlay=true;
		yield return new WaitForSeconds (0.04f);

	}

	public virtual void Update ()
	{
		if (INICIO.SelecConst==true) {
		
			OBJETIVO.SetActive (true);
		} else {

			OBJETIVO.SetActive (false);
		}

		if (this.gameObject.tag == "Muerto") {
			
			if (Madera == true) {
				GameObject objeto4 = (GameObject)Instantiate (Tocon, this.gameObject.transform.position, rot);
			}
			INICIO.Denominacion-=1;
			INICIO.ENEMIGOSRestar-=1;
			Destroy (this.gameObject);
		}

		//////////////////////////  GENERADORES ENEMIGOS  /////////////////////////////
		if (GENERADOR == true) {
			SoldadoENE = GENE;
			StartCoroutine (GENERAR ());
		}
		if (GENERADOR2 == true) {
			SoldadoENE = GENE2;
			StartCoroutine (GENERAR ());
		}
		if (GENERADOR3 == true) {
			SoldadoENE = GENE3;
			StartCoroutine (GENERAR ());
		}
	}

	public virtual void OnTriggerEnter (Collider col) {
		if ((col.tag == "Snow") | (col.tag == "Bayas") | (col.tag == "Madera") | (col.tag == "Gold") | (col.tag == "Gain"))
			Destroy (col.gameObject);

		if ((col.name == "ARMAEne") | (col.name == "ARMAEneBola")) {

			// Muerto keeps a second hit in the same frame from counting the death again, because
			// Destroy only takes effect after the frame.
			if (Muerto != true) {

				Energia -= 1;
				BarraTodo.SetActive (true);
				// Example: with a full energy of 5, the first hit leaves 4, so the bar is 0.8
				// wide; at 0 the object dies.
				float Cuenta = (Energia / EnergiaTemp);
				Vector3 Scale = Barra.transform.localScale;
				Scale.x = Cuenta;

				Barra.transform.localScale = Scale;
				if (Energia <= 0) {
					Energia = 0;
					Muerto = true;
					if (Madera == true) {

						GameObject Actual1 = (GameObject)Instantiate (Tocon, this.gameObject.transform.position, rot);
					}
					GameObject ActualE = (GameObject)Instantiate (EXPLO, this.gameObject.transform.position, rot);
					INICIO.ENEMIGOS-=1;
					// Retags as Summon each INICIO.Objetivo entry named WALL, up to index
					// Denominacion, then asks for a new AnalisisPlay pass.
					if (Muro == true) {      
						for (int i = 0; i < INICIO.Denominacion; i++) {
						
							if (INICIO.Objetivo [i] != null) {
								if (INICIO.Objetivo [i].name == "WALL") {
									
									INICIO.Objetivo [i].tag = "Summon";
								}

							}
						}
						INICIO.AnalisisPlay = true;
					}
					Destroy (this.gameObject);
				}

			}
		}
	}

	public IEnumerator GENERAR() {
		if (Pas==false) {
			Pas = true;
			GENERADOR = false;
			GENERADOR2 = false;
			GENERADOR3 = false;
			// The kind is taken as the cycle starts; Update may set SoldadoENE again during the wait.
			GameObject Soldado = SoldadoENE;
			yield return new WaitForSeconds (TiempoGeneradoINI);
			GameObject objeto4 = (GameObject)Instantiate (Soldado, this.gameObject.transform.position, rot);
			// Integer Random.Range excludes its top value, so each offset runs from -9 to 8 along
			// the spawner's axes.
			objeto4.transform.Translate (UnityEngine.Random.Range (-9, 9), 0, UnityEngine.Random.Range (-9, 9));
			INICIO.ENEMIGOS+=1;
			INICIO.Reseteo=true;
			INICIO.Reset=true;
			yield return new WaitForSeconds (TiempoGenerado);
			Pas = false;
		}
	}

	public virtual void Genera()
	{
		GENERADOR = true;
	}
	public virtual void Genera2()
	{
		GENERADOR2 = true;
	}
	public virtual void Genera3()
	{
		GENERADOR3 = true;
	}
}

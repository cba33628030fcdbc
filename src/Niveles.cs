/*
 * Once INICIO.NIVEL is above 0, destroys this object each frame if its name is reached by the
 * abandon counters. Abandonos2 removes Abandonar6 downward, and Abandonos removes Image (3)
 * downward.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Niveles : MonoBehaviour {
	public virtual void Start () {
	}
	
	public virtual void Update () {
		if(INICIO.NIVEL>0)
		{
		// At Abandonos2 = 3, Abandonar6, Abandonar5 and Abandonar4 are gone. Abandonar1 is removed
		// only at 6.
		if(INICIO.Abandonos2 >=1 && gameObject.name=="Abandonar6")
		Destroy(gameObject);
		if(INICIO.Abandonos2 >=2 && gameObject.name=="Abandonar5")
		Destroy(gameObject);
		if(INICIO.Abandonos2 >=3 && gameObject.name=="Abandonar4")
		Destroy(gameObject);
		if(INICIO.Abandonos2 >=4 && gameObject.name=="Abandonar3")
		Destroy(gameObject);
		if(INICIO.Abandonos2 >=5 && gameObject.name=="Abandonar2")
		Destroy(gameObject);
		if(INICIO.Abandonos2 >=6 && gameObject.name=="Abandonar1")
		Destroy(gameObject);
		
		// At Abandonos = 2, Image (3) and Image (2) are removed.
		if(INICIO.Abandonos >=1 && gameObject.name=="Image (3)")
		Destroy(gameObject);
		if(INICIO.Abandonos >=2 && gameObject.name=="Image (2)")
		Destroy(gameObject);
		if(INICIO.Abandonos >=3 && gameObject.name=="Image (1)")
		Destroy(gameObject);
		}
	}
}

/*
 * Gives this object random targets from INICIO.ObjetivoPlayer and faces the current one, with its
 * Animator on, while it is within Vision units. Otherwise it draws another target. With Shot set,
 * it fires Objetivo prefabs at the target on a cooldown. The shared INICIO.AnalizaEnemigos flag
 * forces a new pick, and Analisis clears it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Random = UnityEngine.Random;

[System.Serializable]
public class LookPerson : MonoBehaviour {
	private int Obj;
	private GameObject ObjTemp;
public bool Espera;
public int Vision;
public GameObject Objetivo;
	private Quaternion rot = Quaternion.identity;
public bool lanza;
public bool Shot;
public GameObject MiraX;
public LookPerson (){	Vision = 35;	}
	public virtual void Start () {
		Analisis();
	}
	
	public virtual void Update () {
		if(INICIO.AnalizaEnemigos)
		{
		((Animator) GetComponent(typeof(Animator))).enabled = false;
		Analisis();
		}
		else if(ObjTemp==null)
		{
		Analisis();
		((Animator) GetComponent(typeof(Animator))).enabled = false;
		}
		else if(Vector3.Distance(ObjTemp.transform.position,transform.position)<=Vision)
		{
		transform.LookAt(ObjTemp.transform);
		((Animator) GetComponent(typeof(Animator))).enabled = true;
		if(Shot)StartCoroutine(Lanzando());
		}
		else
		{
		// When the target is out of range, a new one is drawn, and the draw may repeat the same
		// target.
		Obj = Random.Range(0,INICIO.DenominacionPlayer);
		ObjTemp = INICIO.ObjetivoPlayer[Obj];
		}
	}
public virtual void Analisis ()
{
Obj = Random.Range(0,INICIO.DenominacionPlayer);
ObjTemp = INICIO.ObjetivoPlayer[Obj];
// Only an object that reaches Analisis while the shared flag is still set starts the delayed
// re-pick, because the flag is cleared just after.
if(INICIO.AnalizaEnemigos)StartCoroutine(EsperaDistancia());

INICIO.AnalizaEnemigos = false;
}

public virtual System.Collections.IEnumerator EsperaDistancia() {
if(!Espera)
{
Espera=true;
yield return new WaitForSeconds(Random.Range(5,15));
Obj = Random.Range(0,INICIO.DenominacionPlayer);
ObjTemp = INICIO.ObjetivoPlayer[Obj];
}
}

public virtual System.Collections.IEnumerator Lanzando() {
if(!lanza)
{
lanza=true;
GameObject objeto = (GameObject)Instantiate(Objetivo, gameObject.transform.position, rot);
objeto.transform.LookAt(ObjTemp.transform);
if(gameObject.name=="ARMA2")
yield return new WaitForSeconds(0.8f);
else
yield return new WaitForSeconds(1.3f);

lanza=false;
}
}
}

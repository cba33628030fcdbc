/*
 * After a short delay, creates one list entry for each leading score in INICIO.Puntaje that does
 * not exceed the stored "Cirilla" value, and saves its score, position and rank to PlayerPrefs. It
 * stops at the first higher score. INICIO.Limitador holds INICIO.Limit during the walk and is
 * restored afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

[System.Serializable]
public class ListarJugadores : MonoBehaviour {
public GameObject Padding;
public GameObject Updating;
	public virtual IEnumerator Start () {
		yield return new WaitForSeconds(0.3f);
		// When tienda is 1, the spawn position is reset from positions after an extra 0.2 s wait,
		// and the flag is cleared.
		if(INICIO.tienda == 1)
		{
		yield return new WaitForSeconds(0.2f);
		INICIO.positio = INICIO.positions;
		INICIO.tienda = 0;
		}
		int index = 0;
		int listed = 1;
		int savedLimit = INICIO.Limitador;
		INICIO.Limitador = INICIO.Limit;
		while (index < INICIO.Limit)
		{
		if(INICIO.Puntaje[index] <= PlayerPrefs.GetInt("Cirilla"))
		{
		int position = (index+1);
		INICIO.Punto[index] = (index+1);
		// Entries are created up to position, one for each qualifying index.
		if(listed <= position)
		{
		// The outer loop stops at the first failing score, so listed equals position here and each
		// index makes one entry. For example, Cirilla 100 with scores 50, 80, 120 gives ranks 1
		// and 2.
		while(listed <= position)
		{
		int slot = (listed-1);
		if(INICIO.Puntaje[slot] <= PlayerPrefs.GetInt("Cirilla"))
		{
		int rank = listed;
		INICIO.Punto[slot] = rank;
		// Every entry spawns at the unchanged INICIO.positio, with an x scale of escala minus 0.4
		// (for example, 1.4 gives 1.0).
		GameObject entry = Instantiate(Updating,INICIO.positio,Quaternion.identity);
		float scaleX = ((INICIO.escala)-0.4f);
		Transform entryTransform = entry.transform;
		Vector3 scale = entryTransform.localScale;
		scale.x = scaleX;
		entryTransform.localScale = scale;
		PlayerPrefs.SetInt("punt["+(listed-1)+"]",INICIO.Puntaje[listed-1]);
		PlayerPrefs.SetString("posi["+(listed-1)+"].x",INICIO.Posi[listed-1].x.ToString());
		PlayerPrefs.SetString("posi["+(listed-1)+"].y",INICIO.Posi[listed-1].y.ToString());
		PlayerPrefs.SetString("posi["+(listed-1)+"].z",INICIO.Posi[listed-1].z.ToString());
		PlayerPrefs.SetInt("Punto["+(listed-1)+"]",INICIO.Punto[listed-1]);
		PlayerPrefs.SetInt("Cantidad",rank);
		}
		listed = (listed+1);
		}
		}
		}
		else
		{
		break;
		}
		index = (index+1);
		}
		INICIO.Limitador = savedLimit;
	}

	public virtual void Update () {
	}

public virtual void a ()
{
}
}

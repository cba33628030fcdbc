/*
 * Steps through a ten-panel tutorial in scene Escena1. Three seconds after Start, if INICIO.Tuto
 * is 0, play pauses and Update begins. At most one step fires per frame; it raises Tuto and shows
 * the panel with that step's index, and most steps also pause play. Each step waits on resource
 * counts or on the CIUDADELA state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityEngine.UI;

[System.Serializable]
public class Tutorial : MonoBehaviour
{
    public GameObject[] tutos;
    public bool GO;
			
	public virtual IEnumerator Start()
	{	
		yield return new WaitForSeconds(3);

		// WaitForSeconds uses scaled time, so this 3 s wait stretches or stops with
		// Time.timeScale.
		if(INICIO.Tuto ==0 &&Application.loadedLevelName== "Escena1")
		{
			Time.timeScale=0;
			GO = true;
		}
	}
			
	public virtual void Update()
	{	bool bb= true;

	// The else chain binds to the inner if, so every step requires Escena1 and GO. Update still
	// runs while timeScale is 0. At Tuto 6, for example, the next panel needs Baya 40, Wood 150
	// and Iron 50 at the same time.
	if(Application.loadedLevelName== "Escena1" && GO==bb)
	if(INICIO.Tuto ==0)
	{
		INICIO.Tuto ++;
		tutos[0].SetActive(true);
	}
	else
	if(INICIO.Tuto ==1 && INICIO.Wood>0)
	{
		Time.timeScale=0;
		INICIO.Tuto ++;
		tutos[1].SetActive(true);
	}
	else
	if(INICIO.Tuto ==2 && INICIO.Wood>=65)
	{
		Time.timeScale=0;
		INICIO.Tuto ++;
		tutos[2].SetActive(true);
	}
	else
	if(INICIO.Tuto ==3 && INICIO.CIUDADELA==bb)
	{
		Time.timeScale=0;
		INICIO.Tuto ++;
		tutos[3].SetActive(true);
	}
	else
	if(INICIO.Tuto ==4 && INICIO.Baya>=25 && INICIO.Wood>=135)
	{
		Time.timeScale=0;
		INICIO.Tuto ++;
		tutos[4].SetActive(true);
	}
	else
	if(INICIO.Tuto ==5 && INICIO.CIUDADELA==bb)
	{
		Time.timeScale=0;
		INICIO.Tuto ++;
		tutos[5].SetActive(true);
	}
	else
	if(INICIO.Tuto ==6 && INICIO.Baya>=40 && INICIO.Wood>=150 && INICIO.Iron>=50)
	{
		Time.timeScale=0;
		INICIO.Tuto ++;
		tutos[6].SetActive(true);
	}
	else
	if(INICIO.Tuto ==7 && INICIO.CIUDADELA==bb)
	{
		Time.timeScale=0;
		INICIO.Tuto ++;
		tutos[7].SetActive(true);
	}
	else
	if(INICIO.Tuto ==8 && INICIO.CIUDADELA== false)
	{
		Time.timeScale=0;
		INICIO.Tuto ++;
		tutos[8].SetActive(true);
	}
	else
	if(INICIO.Tuto ==9 && INICIO.Guerreros>=1 && INICIO.CIUDADELA== false)
	{
		StartCoroutine(Esperad());
	}
	}

	/// <summary>
	/// Tuto is raised at once so Update does not start this again; play pauses after the 2 s wait,
	/// as the last panel shows.
	/// </summary>
	public virtual IEnumerator Esperad()
	{
		INICIO.Tuto ++;
		yield return new WaitForSeconds(2);
		Time.timeScale=0;
		tutos[9].SetActive(true);
	}
}

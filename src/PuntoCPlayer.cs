/*
 * Saves the score as a file in Pmaore1 whose name carries the data. This happens 0.1 s after start
 * when INICIO.Puntos is positive, which also shows UPloader2, and again when INI.SalvarRank is
 * true.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;


[System.Serializable]
public class PuntoCPlayer:MonoBehaviour
{
	public string path;
	private string Ruta;
	public GameObject UPloader2;
	public virtual IEnumerator Start()
	{
		Ruta = Path.Combine(Application.persistentDataPath, "Pmaore1/");
		yield return new WaitForSeconds(.1f);
		if(INICIO.Puntos>0)
		{
			Save();
			UPloader2.SetActive(true);
			
		}
		 
	}
	public virtual void Update()
	{
		if(object.Equals(INI.SalvarRank, true)) 
		{
			INI.SalvarRank = false;
			Save();
		}
		if(INI.CargarName)
		{
			INI.CargarName = false;
			this.Load();
		}
		
	}
	public virtual void Save()
	{
		if (!Directory.Exists(Ruta)) Directory.CreateDirectory(Ruta);
		// With name P1, 50 points and flag 7, the file is named {P1@50$7} and holds a newline then
		// 7.
		path = "{"+INICIO.MiPlayerON+"@"+ INICIO.Puntos +"$"+INICIO.FLAG+"}";
		File.WriteAllText(Ruta + path, "\n" + INICIO.FLAG);
	}
	public virtual void Load()
	{
		
	}
}

/*
 * After a 0.1 s wait, deletes the file in persistentDataPath/Pmaore1 named by INICIO.MiPlayerON,
 * Puntos and FLAG joined inside braces, but only while Puntos is above zero; otherwise it destroys
 * its own GameObject.
 */
using System.Collections;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using Random = UnityEngine.Random;
using UnityEngine.UI;
[System.Serializable]
public class BorraTemp : MonoBehaviour
{
	public string path;
			
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(.1f);
		
		 path = "{" + INICIO.MiPlayerON + "@" + INICIO.Puntos + "$" + INICIO.FLAG +"}";

			if (INICIO.Puntos > 0)File.Delete(Application.persistentDataPath + "/Pmaore1/" + "{" + INICIO.MiPlayerON + "@" + INICIO.Puntos + "$" + INICIO.FLAG +"}");
		else Destroy(gameObject);

	}
			
	public virtual void Update()
	{
	}
}

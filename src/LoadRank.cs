/*
 * On start, deletes the rank file under Raore2 and loads scene "2".
 */
using UnityEngine;
using System.IO;
[System.Serializable]
public class LoadRank:MonoBehaviour
{
	public virtual void Start()
	{
		File.Delete(Application.persistentDataPath +"/Raore2/maore2.sys");
		Application.LoadLevel("2");
		
		 
	}
}

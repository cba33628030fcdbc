using UnityEngine;
using System.IO;
[System.Serializable]
public class Exit2:MonoBehaviour
{
	public virtual void Start()
	{
	}
	public virtual void Exit()
	{
		// The folder, where there is one, is removed with what it holds only when no player name is set.
		if(INI.MiPlayerON == null && Directory.Exists(Application.persistentDataPath +"/Pmaore1")) Directory.Delete(Application.persistentDataPath +"/Pmaore1", true);
		Application.Quit();  
	}
}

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
		// The folder is removed only when no player name is set.
		if(INI.MiPlayerON == null) Directory.Delete(Application.persistentDataPath +"/Pmaore1");
		Application.Quit();  
	}
	public virtual void Main()
	{
	}
}

/*
 * Holds static state shared by the other scripts: the player name, score text and one-shot flags
 * such as Instanciado, SalvarRank and CargarName, which the scripts acting on them set back to
 * false. Start keeps the screen from sleeping, Reset clears the name and score and returns to
 * scene "0", and Uptated loads scene "1".
 */
using UnityEngine;
using System.IO;
[System.Serializable]
public class INI:MonoBehaviour
{
	[System.NonSerialized]
	public static object MiPlayerON;
	[System.NonSerialized]
	public static string MiPlayer;
	[System.NonSerialized]
	public static string MiPuntosON;
	[System.NonSerialized]
	public static object MiPlayerNew;
	[System.NonSerialized]
	public static object SalvarName;
	[System.NonSerialized]
	public static object SalvarRank;
	[System.NonSerialized]
	public static bool Instanciado;
	[System.NonSerialized]
	public static string ScoreList;
	[System.NonSerialized]
	public static string PlayersList;
	[System.NonSerialized]
	public static string ccc;
	[System.NonSerialized]
	public static int Cambia2;
	[System.NonSerialized]
	public static int Puntos;
	[System.NonSerialized]
	public static bool LeeServer;
	[System.NonSerialized]
	public static bool CargarName;
	public virtual void Start()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		MiPuntosON = "0";
	}
	public virtual void Update()
	{
		// Every frame replaces the score text with a random whole number from 0 to 1231232, so the
		// "0" from Start lasts only until the first Update.
		MiPuntosON = Random.Range(0,1231233)+string.Empty;
	}
	public virtual void Uptated()
	{
		Application.LoadLevel("1");
	}
	public virtual void Reset()
	{
		MiPlayerON = null;
		MiPuntosON = "0";
		// The folder goes, where a score was ever saved, with the files it holds.
		if (Directory.Exists(Application.persistentDataPath +"/Pmaore1")) Directory.Delete(Application.persistentDataPath +"/Pmaore1", true);
		Application.LoadLevel("0");
	}
}

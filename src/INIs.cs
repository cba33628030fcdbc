/*
 * Holds static state shared across scripts: GetLists writes Lista each frame; Salvado reads Nuevo.
 */
using UnityEngine;

public class INIs : MonoBehaviour {


    [System.NonSerialized]
    public static string Lista;

	[System.NonSerialized]
   public static bool Leido;

 [System.NonSerialized]
   public static bool LeerRank;


[System.NonSerialized]
   public static bool Nuevo;

	void Start () {}
	
	void Update () {}
	
}

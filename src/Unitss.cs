/*
 * Holds a public array of GameObjects; its Start does nothing.
 */
using UnityEngine;
using Random = UnityEngine.Random;
using UnityEngine.UI;

[System.Serializable]
public class Unitss : MonoBehaviour
{
    public GameObject[] Units;
			
	public virtual void Start()
	{
	}
}

/*
 * A MonoBehaviour whose Start and Update both have empty bodies.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;

[System.Serializable]
public class x2 : MonoBehaviour
{

			
	public virtual void Start()
	{
	}

    public virtual void Update()
    {
    }
}

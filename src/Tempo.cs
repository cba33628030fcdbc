/*
 * Shows object a one tenth of a second after the component starts.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Tempo:MonoBehaviour
{
	public GameObject a;
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(.1f);
		a.SetActive(true);
		 
	}
	public virtual void Update()
	{
	}
}

/*
 * Shows b and then a 0.3 seconds after start; Update does nothing.
 */
using UnityEngine;
using System.Collections;
[System.Serializable]
public class Temporiador:MonoBehaviour
{
	public GameObject a;
	public GameObject b;
	public virtual IEnumerator Start()
	{
		yield return new WaitForSeconds(.3f);
		b.SetActive(true);
		a.SetActive(true);
		 
	}
	public virtual void Update()
	{
	}
}

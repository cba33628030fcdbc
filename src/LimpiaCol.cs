/*
 * Clears pickups with tags such as "Snow" or "Gold" that enter this trigger, 0.8 seconds after
 * they arrive.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LimpiaCol : MonoBehaviour {
	public virtual void Start () {
	}
	
	public virtual void Update () {
	}

public virtual System.Collections.IEnumerator OnTriggerEnter(Collider c) {
yield return new WaitForSeconds (0.8f);
// The collider may be destroyed during the wait, and Unity's null check catches that.
if(c!=null)
if(c.tag == "Snow" || c.tag == "Bayas" || c.tag == "Madera" || c.tag=="Gold" || c.tag=="Gain")
Destroy(c.gameObject);
}
}

/*
 * Sets animator a's Estados to 1 while a Finish-tagged collider stays inside, except on both enemy
 * wall doors, and resets it to 0 when any collider exits.
 */
using UnityEngine;

[System.Serializable]
public class Puerta : MonoBehaviour
{
	public Animator a;

	public virtual void Start ()
	{
	
	}
	
	public virtual void OnTriggerStay(Collider c) {
	
		if(c.tag == "Finish")
		{
		
			if(gameObject.name != "Enemigo WallDoor" && gameObject.name != "Enemigo WallDoor2")
			a.SetInteger("Estados",1);
		}
	}
	
	public virtual void OnTriggerExit(Collider c) {
	
		a.SetInteger("Estados",0);
		
	}
}

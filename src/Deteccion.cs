/*
 * Destroys this object when its trigger touches a matching collider, first spawning the Party
 * prefab at its position if one is assigned. Its own name picks the rule. One set of names reacts
 * to colliders tagged "Finish", a second set to colliders tagged "Target", and both react to a
 * collider named "Islas".
 */
using System;
using UnityEngine;

[Serializable]
public class Deteccion : MonoBehaviour
{
    public GameObject Party;
    private Quaternion rot;
    public bool d;

    public Deteccion()
    {
        // Spawned Party copies use this identity rotation, so they appear unrotated.
        rot = Quaternion.identity;
    }

    public virtual void Start()
    {

    }

    public virtual void Update()
    {

    }

    public virtual void OnTriggerEnter(Collider c)
    {

        // Once d is true, later trigger events are ignored. This covers events that arrive before
        // the deferred Destroy takes effect at frame end.
        if (!d)
        {
            if (c.tag == "Finish" || c.name == "Islas")
            {
                if (gameObject.name == "ARMAFlechaT" || gameObject.name == "ARMAFlecha" || gameObject.name == "ARMAFlecha2" || gameObject.name == "ARMA" || gameObject.name == "ARMABola")
                {
                    if (Party != null)
                    {
                        Instantiate(Party, this.gameObject.transform.position, this.rot);
                        // d is set only when a Party copy was spawned. Without a prefab, the
                        // object is destroyed with d still false.
                        this.d = true;
                    }
                    Destroy(this.gameObject);
                }
            }
            
            // The two name lists share no entry, so at most one of the two blocks can fire per
            // contact.
            if (c.tag == "Target" || c.name == "Islas")
                if (this.gameObject.name == "ARMAEne" || this.gameObject.name == "ARMAEne2" || this.gameObject.name == "ARMAEneBola")
                {
                    if (this.Party != null)
                    {
                        Instantiate(this.Party, this.gameObject.transform.position, this.rot);
                        this.d = true;
                    }
                    Destroy(this.gameObject);
                }
        }
    }
}

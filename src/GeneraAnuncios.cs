/*
 * Spawns a copy of Objetivo at this object's position, then waits a random 0 to 2.15 seconds plus
 * 2 more. While waiting, the static deg flag makes the dege calls started each frame return at
 * once, so spawns come 2 to 4.15 seconds apart.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GeneraAnuncios : MonoBehaviour {
    public GameObject Objetivo;
    [System.NonSerialized]
    public static bool deg;
    private Quaternion rot;
    public GeneraAnuncios()
    {
        rot = Quaternion.identity;
    }
    public virtual void Start()
    {
        deg = false;
    }
    public virtual void Update()
    {
        StartCoroutine(dege());
    }
    public virtual IEnumerator dege()
    {
        if (!deg) {
            deg = true;
            GameObject objeto = (GameObject)Instantiate(Objetivo, gameObject.transform.position, rot);
            yield return new WaitForSeconds(Random.Range(0f, 2.15f));
            yield return new WaitForSeconds(2f);
            deg = false;
        }
    }
}

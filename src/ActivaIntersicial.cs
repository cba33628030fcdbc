/*
 * Waits Tiempo seconds from Start, then turns on A once; Update does nothing.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ActivaIntersicial : MonoBehaviour {
    public GameObject A;
    public float Tiempo;
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(Tiempo);
        A.SetActive(true);
    }
    public virtual void Update()
    {
    }
}

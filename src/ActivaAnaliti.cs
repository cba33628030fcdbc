/*
 * Waits Times seconds from Start, then turns on OBJ once; Times starts at 1 second unless the
 * Inspector changes it.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ActivaAnaliti : MonoBehaviour {
    public GameObject OBJ;
    public float Times;
    public ActivaAnaliti()
    {
        Times = 1;
    }
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(Times);
        OBJ.SetActive(true);
    }
    public virtual void Update()
    {
    }
}

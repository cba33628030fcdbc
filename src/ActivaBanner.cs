/*
 * Cycles two banners once a shared flag is raised Tiempo seconds after the first Start: A shows
 * for Tiempo, then B for Tiempo, then neither for Tiempo2, and then it repeats.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ActivaBanner : MonoBehaviour {
    public GameObject A;
    public GameObject B;
    public float Tiempo;
    public float Tiempo2;
    public int i;
    public bool s;
    [System.NonSerialized]
    public static bool s2;
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(Tiempo);
        s2 = true;
    }
    public virtual void Update()
    {
        // A new coroutine starts every frame, and the s flag makes all but the running one return
        // at once.
        StartCoroutine(car());
    }
    public virtual IEnumerator car()
    {
        if (!s && s2) {
            s = true;
            A.SetActive(true);
            B.SetActive(false);
            yield return new WaitForSeconds(Tiempo);
            A.SetActive(false);
            B.SetActive(true);
            yield return new WaitForSeconds(Tiempo);
            A.SetActive(false);
            B.SetActive(false);
            yield return new WaitForSeconds(Tiempo2);
            s = false;
        }
    }
}

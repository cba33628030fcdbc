/*
 * Keeps the screen awake, then enables this object's Animator about 1.2 seconds after Start. While
 * LOAD is true, carga sets INICIO.Cargar and sets the resolution from INICIO.HD. It then shows
 * Carg, stores the async load of Escene in INICIO.async, and destroys this object.
 */
using UnityEngine;
using System.Collections;
using System.IO;

[System.Serializable]
public class Load : MonoBehaviour {
    public bool LOAD;
    public string Escene;
    public GameObject Carg;
    [System.NonSerialized]
    public static int Ancho;
    [System.NonSerialized]
    public static int Alto;
    private string Ruta;
    public virtual IEnumerator Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        yield return new WaitForSeconds(1f);
        Ruta = Path.Combine(Application.persistentDataPath, "sth/");
        yield return new WaitForSeconds(0.1f);
        yield return new WaitForSeconds(0.1f);
        ((Animator)GetComponent(typeof(Animator))).enabled = true;
    }
    public virtual void Update()
    {
        // LOAD is cleared only at the end of carga, about 1.1 seconds later, so each frame before
        // then starts another carga.
        if (LOAD) StartCoroutine(carga());
    }
    public virtual IEnumerator carga()
    {
        INICIO.Cargar = true;
        yield return new WaitForSeconds(1f);
        if (INICIO.HD) Screen.SetResolution(568, 319, true);
        if (!INICIO.HD) Screen.SetResolution(1136, 639, true);
        yield return new WaitForSeconds(0.1f);
        Carg.SetActive(true);
        INICIO.async = Application.LoadLevelAsync(Escene);
        LOAD = false;
        Destroy(gameObject);
    }
}

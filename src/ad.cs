using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ad : MonoBehaviour {
    private bool Ana;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        // Analisis runs only once, on the first frame the text differs from "Nada".
        if (((TextMesh)GetComponent(typeof(TextMesh))).text != "Nada" && !Ana) {
            Ana = true;
            this.Analisis();
        }
    }
    /// <summary>
    /// Reads the entries {name@points$flag} of the list, best score first, and hands each to the row
    /// GeneradorPaneles makes for it.
    /// </summary>
    public virtual void Analisis()
    {
        List<string[]> filas = new List<string[]>();
        foreach (string e in ((TextMesh)GetComponent(typeof(TextMesh))).text.Split('{'))
            if (e.Contains("}")) filas.Add(e.Substring(0, e.IndexOf('}')).Split('@', '$'));
        filas.Sort((x, y) => int.Parse(y[1]).CompareTo(int.Parse(x[1])));
        StartCoroutine(Filas(filas));
    }
    /// <summary>
    /// One row at a time: each row reads the values in its Start, the frame after it is made.
    /// </summary>
    public virtual IEnumerator Filas(List<string[]> filas)
    {
        INICIO.TotalElementos = filas.Count;
        for (int i = 0; i < filas.Count; i++) {
            INI.PlayersList = filas[i][0];
            INI.ScoreList = filas[i][1];
            INI.Cambia2 = i + 1;
            INICIO.Elementos = i + 1;
            INICIO.FLAGRanking = int.Parse(filas[i][2]);
            INI.Instanciado = true;
            while (INI.Instanciado) yield return null;
            yield return null;
        }
    }
}

/*
 * Each frame, sets the bar's x scale to the integer INICIO.BarraLoad, after Start has set it to 0;
 * a value of 3 draws it three times its unit width.
 */
using UnityEngine;

[System.Serializable]
public class BarraLoad : MonoBehaviour {
    public GameObject Barra;
    public virtual void Start()
    {
        Vector3 scale = this.Barra.transform.localScale;
        scale.x = 0;
        this.Barra.transform.localScale = scale;
    }
    public virtual void Update()
    {
        int width = INICIO.BarraLoad;
        Vector3 scale = this.Barra.transform.localScale;
        scale.x = width;
        this.Barra.transform.localScale = scale;
    }
}

using UnityEngine;

[System.Serializable]
public class ad : MonoBehaviour {
    private bool Ana;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        string nada = "Nada";
        // Analisis runs only once, on the first frame the text differs from "Nada".
        if (((TextMesh)GetComponent(typeof(TextMesh))).text != nada && !Ana) {
            Ana = true;
            this.Analisis();
        }
    }
    public virtual void Analisis()
    {
    }
}

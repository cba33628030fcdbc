/*
 * On Start, turns on weapons by INICIO.NIVEL, adding one per threshold: level 8 or more shows
 * Armas[0], 16 adds Armas[1], and 24 and 32 add the next two.
 */
using UnityEngine;

[System.Serializable]
public class Armados : MonoBehaviour {
    public GameObject[] Armas;
    public virtual void Start()
    {
        if (!(INICIO.NIVEL < 8)) Armas[0].SetActive(true);
        if (!(INICIO.NIVEL < 16)) Armas[1].SetActive(true);
        if (!(INICIO.NIVEL < 24)) Armas[2].SetActive(true);
        if (!(INICIO.NIVEL < 32)) Armas[3].SetActive(true);
    }
    public virtual void Update()
    {
    }
}

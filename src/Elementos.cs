/*
 * Refreshes the resource display every frame from the static counters in INICIO. Nothing is
 * cached, so the labels always show the current frame's values.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class Elementos : MonoBehaviour
{
    public GameObject GOLD;
    public GameObject WOOD;
    public GameObject IRON;
    public GameObject BAYA;
    public GameObject RESTO;
    public GameObject Alma;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Units is rebuilt each frame as the sum of fourteen unit-type counters, so any value
        // written to it between frames is replaced here.
        INICIO.Units = INICIO.Play3 + INICIO.Play1 + INICIO.Arqueros + INICIO.Mago1 + INICIO.Mago2 + INICIO.Guerreros + INICIO.Pikeros + INICIO.Caballero + INICIO.Caballero2 + INICIO.Catapulta + INICIO.Minero + INICIO.Carpintero + INICIO.Recolector + INICIO.Cannon;
        ((Text)Alma.GetComponent(typeof(Text))).text = INICIO.AlmacenGeneral + string.Empty;
        ((Text)GOLD.GetComponent(typeof(Text))).text = INICIO.Gold + string.Empty;
        ((Text)WOOD.GetComponent(typeof(Text))).text = INICIO.Wood + string.Empty;
        ((Text)IRON.GetComponent(typeof(Text))).text = INICIO.Iron + string.Empty;
        ((Text)BAYA.GetComponent(typeof(Text))).text = INICIO.Baya + string.Empty;
        ((Text)RESTO.GetComponent(typeof(Text))).text = INICIO.Units + "/" + INICIO.Population;
    }
}

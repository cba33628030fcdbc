/*
 * RND puts a random score in INICIO.Puntos and raises INI.SalvarRank.
 */
using System;
using UnityEngine;

[Serializable]
public class ea : MonoBehaviour
{
    public void RND()
    {
        // Integer Range excludes its maximum, so scores run 0 to 1221.
        INICIO.Puntos = UnityEngine.Random.Range(0, 1222);
        INI.SalvarRank = true;
    }

    public void Update()
    {

    }
}

/*
 * Sets pas to true 0.4 seconds after the object starts.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Done : MonoBehaviour
{
    public bool pas;

    public IEnumerator Start()
    {
        yield return new WaitForSeconds(0.4f);
        this.pas = true;
    }
}

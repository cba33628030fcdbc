/*
 * Restores normal game speed when this component starts.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class TIMER : MonoBehaviour {
    /// <summary>
    /// Time.timeScale is global, so setting it affects every script using scaled time.
    /// </summary>
    public void Start() => Time.timeScale = 1;
}

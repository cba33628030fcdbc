/*
 * Copies INICIO.MiPlayerON into the nameDisplay text every frame, so the display tracks later
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Nombre : MonoBehaviour {
	
	public virtual void Start () {
		
	}

	public virtual void Update () {
				nameDisplay.text = INICIO.MiPlayerON;
	}

	public UnityEngine.UI.Text nameDisplay;
}

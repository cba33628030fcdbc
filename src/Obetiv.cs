/*
 * Each frame, shows INICIO.ObjetivoEnemigos in this object's Text component and prints it to the
 * console.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Obetiv : MonoBehaviour {
	public virtual void Start () {
	}
	
	public virtual void Update () {
		((Text) GetComponent(typeof(Text))).text = string.Empty + INICIO.ObjetivoEnemigos;
		print(INICIO.ObjetivoEnemigos);
	}
}

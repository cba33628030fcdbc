/*
 * After 0.4 s, restores a map panel's anchored position from the static X and Y, and each frame
 * publishes the current position to INICIO.PosicionMap.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class PositionMap : MonoBehaviour
{
	[System.NonSerialized]
	public static float X;
	[System.NonSerialized]
	public static float Y;
	
	public virtual IEnumerator Start ()
	{
		yield return new WaitForSeconds (0.4f);
		// Both values must be nonzero, so a saved position lying on either axis is not restored.
		if (X != 0 && Y != 0) {
			((RectTransform)GetComponent(typeof(RectTransform))).anchoredPosition = new Vector2 (X, Y);
		}
	}
	
	public virtual void Update ()
	{
		INICIO.PosicionMap = ((RectTransform)GetComponent(typeof(RectTransform))).anchoredPosition;
	}
}

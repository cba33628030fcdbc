/*
 * Rank loads scene "1", the same scene INI.Uptated loads.
 */
using UnityEngine;
[System.Serializable]
public class ranload2:MonoBehaviour
{
	public virtual void Rank()
	{
		Application.LoadLevel("1");
	}
}

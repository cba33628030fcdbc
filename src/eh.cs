/*
 * OK hides the Error object; Update does nothing.
 */
using UnityEngine;
[System.Serializable]
public class eh:MonoBehaviour
{
	public GameObject Error;
	public virtual void OK()
	{
		Error.SetActive(false);
	}
	public virtual void Update()
	{
	}
}

/*
 * Whenever INI.Instanciado is set, Update clones objetoAInstanciar at this position as a child
 * with unit local scale, then clears the flag, so each request makes one clone.
 */
using UnityEngine;
[System.Serializable]
public class GeneradorPaneles:MonoBehaviour
{
	public GameObject objetoAInstanciar;
	private Quaternion rot;
	public GeneradorPaneles()
	{
		rot = Quaternion.identity;
	}
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		if(INI.Instanciado)
		{
			var go = Instantiate(objetoAInstanciar, this.gameObject.transform.position, rot);
			go.transform.parent = transform;
			go.transform.localScale = new Vector3(1, 1, 1);
			INI.Instanciado = false;
		}
	}
}

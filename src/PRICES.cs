/*
 * Each frame, rewrites this object's Text with INICIO.TradeMejora offset by 80 or by -120,
 * depending on the object's name.
 */
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class PRICES : MonoBehaviour
{
	
	public virtual void Start ()
	{
	
	}
	
	public virtual void Update ()
	{
		if(gameObject.name == "Price")
		{
			((Text)GetComponent(typeof(Text))).text = ""+(80+INICIO.TradeMejora);
		}
		
		if(gameObject.name == "PriceS")
		{
			((Text)GetComponent(typeof(Text))).text = ""+(-120+INICIO.TradeMejora);
		}
	}
}

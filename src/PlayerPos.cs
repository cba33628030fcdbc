/*
 * Fills one ranking row from INI's current name, score and position, written into two sets of Text
 * objects. The row Image's blue channel takes INICIO.Elementos divided by INICIO.TotalElementos.
 * If the name is the local player's, it stores the position in INICIO.RankingPos, recolours the
 * row and starts its Animator. Positions 1 to 4 each show one badge.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class PlayerPos : MonoBehaviour
{
	
	public GameObject Master;
	public GameObject Gold;
	public GameObject Silver;
	public GameObject Bronce;
	
	public GameObject postext;
	public GameObject playtext;
	public GameObject scoretext;
	
	public GameObject postext2;
	public GameObject playtext2;
	public GameObject scoretext2;

    /// <summary>
    /// Values are read only here, so INI must hold this row's data when the row starts.
    /// </summary>
    public virtual void Start ()
	{
		((Text)playtext.GetComponent(typeof(Text))).text = INI.PlayersList;
		((Text)scoretext.GetComponent(typeof(Text))).text = INI.ScoreList;
		((Text)postext.GetComponent(typeof(Text))).text = "" + INI.Cambia2;
		
		((Text)playtext2.GetComponent(typeof(Text))).text = INI.PlayersList;
		((Text)scoretext2.GetComponent(typeof(Text))).text = INI.ScoreList;
		((Text)postext2.GetComponent(typeof(Text))).text = "" + INI.Cambia2;
		
		float Dividido = (INICIO.Elementos/INICIO.TotalElementos);
		
		Color tr = GetComponent<Image> ().color;
		tr.b = Dividido;
		GetComponent<Image> ().color = tr;
		
		// The three edits run in turn and each keeps the other channels and alpha, so the result
		// is red 0.5, green 1, blue 0.
		if(INICIO.MiPlayerON == INI.PlayersList)
		{
			INICIO.RankingPos = INI.Cambia2;
			
			Color tr2 = GetComponent<Image> ().color;
			tr2.b = 0;
			GetComponent<Image> ().color = tr2;
			
			Color tr3 = GetComponent<Image> ().color;
			tr3.r = 0.5f;
			GetComponent<Image> ().color = tr3;
			
			Color tr4 = GetComponent<Image> ().color;
			tr4.g = 1;
			GetComponent<Image> ().color = tr4;
			
			Animator anim = GetComponent<Animator> ();
			anim.enabled = true;
			
		}
		
		// Positions outside 1 to 4 show no badge.
		if(INI.Cambia2 == 1){Master.SetActive(true);}
		if(INI.Cambia2 == 2){Gold.SetActive(true);}
		if(INI.Cambia2 == 3){Silver.SetActive(true);}
		if(INI.Cambia2 == 4){Bronce.SetActive(true);}
		
	}
	
	public virtual void Update ()
	{
	
	}
}

using UnityEngine;

/// <summary>
/// INICIO.CAMP is used directly as an index, so Spr needs an entry for every value it can take.
/// </summary>
public class CampSprite : MonoBehaviour {

    public Sprite[] Spr;


    // Use this for initialization
    void Start () {

    


	}
	
	// Update is called once per frame
	void Update () {

    
         gameObject.GetComponent<SpriteRenderer>().sprite = Spr[INICIO.CAMP];


    }
}

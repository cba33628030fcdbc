using UnityEngine;

public class Ciudadela : MonoBehaviour {

    public Sprite[] Spr;

    // Use this for initialization
    void Start () {


    }
	
	// Update is called once per frame
	void Update () {

        // Only "TC (1)" with CENTROCIUDAD above 0 reads one sprite back; every other object, and
        // "TC (1)" at level 0, indexes Spr[CENTROCIUDAD] directly.
        if (gameObject.name == "TC (1)" && INICIO.CENTROCIUDAD > 0)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Spr[(int)INICIO.CENTROCIUDAD - 1];

        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Spr[(int)INICIO.CENTROCIUDAD];

        }



    }
}

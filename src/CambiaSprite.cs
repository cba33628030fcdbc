/*
 * Swaps the sprite on this object's Image or SpriteRenderer each frame to reflect a game setting
 * held in INICIO. The object's name selects which setting is read and which component is changed.
 * Two-state flags pick Sprites[0] or Sprites[1], INICIO.X1 picks among three entries, and
 * INICIO.TOWER picks among six. Sprites is filled in the inspector and needs enough entries for
 * the name in use.
 */
using UnityEngine;
using UnityEngine.UI;



public class CambiaSprite : MonoBehaviour {

	// Use this for initialization
	void Start () {	

	}
	
	// Update is called once per frame
	void Update () {



        // The "-", "HUIR", "X1" and "Mejora TOWER" names need an Image component, which
        // GetComponent looks up again on every frame.
        if (gameObject.name == "-")
		{

            if (INICIO.Recluta == false)
            {
                gameObject.GetComponent<Image>().sprite = Sprites[0];

            }

            if (INICIO.Recluta)
            {
                gameObject.GetComponent<Image>().sprite = Sprites[1];

            }

        }


        if (gameObject.name == "HUIR")
        {
            if (INICIO.HUIRs == false)
            {
                gameObject.GetComponent<Image>().sprite = Sprites[0];

            }

            if (INICIO.HUIRs)
            {
                gameObject.GetComponent<Image>().sprite = Sprites[1];

            }

        }

        if (gameObject.name == "X1")
        {
            // An X1 value outside 0 to 2 matches no branch, so the sprite set on an earlier frame
            // stays.
            if (INICIO.X1 == 0)
            {
                gameObject.GetComponent<Image>().sprite = Sprites[0];

            }
            if (INICIO.X1 == 1)
            {
                gameObject.GetComponent<Image>().sprite = Sprites[1];

            }
            if (INICIO.X1 == 2)
            {
                gameObject.GetComponent<Image>().sprite = Sprites[2];

            }

        }

        // TOWER levels are shifted by one here. Level 0 uses Sprites[5], and levels 1 to 5 use
        // Sprites[0] to Sprites[4], so TOWER 3 shows Sprites[2]. Any other level keeps the
        // previous sprite.
        if (gameObject.name == "TOWER")
        {
            if (INICIO.TOWER == 0)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Sprites[5];
            }

            if (INICIO.TOWER == 1)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Sprites[0];
            }

            if (INICIO.TOWER == 2)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Sprites[1];
            }

            if (INICIO.TOWER == 3)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Sprites[2];
            }

            if (INICIO.TOWER == 4)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Sprites[3];
            }

            if (INICIO.TOWER == 5)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Sprites[4];
            }

        }


        // Uses the same shifted mapping as the "TOWER" branch, drawn from this object's own
        // Sprites array.
        if (gameObject.name == "TOWERM")
        {
            if (INICIO.TOWER == 0)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Sprites[5];
            }

            if (INICIO.TOWER == 1)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Sprites[0];
            }

            if (INICIO.TOWER == 2)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Sprites[1];
            }

            if (INICIO.TOWER == 3)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Sprites[2];
            }

            if (INICIO.TOWER == 4)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Sprites[3];
            }

            if (INICIO.TOWER == 5)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = Sprites[4];
            }

        }




        // This UI entry maps the level straight to the index, so TOWER 3 shows Sprites[3]. Its
        // array therefore needs six entries in level order.
        if (gameObject.name == "Mejora TOWER")
        {
            if (INICIO.TOWER == 0)
            {
                gameObject.GetComponent<Image>().sprite = Sprites[0];

            }
            if (INICIO.TOWER == 1)
            {
                gameObject.GetComponent<Image>().sprite = Sprites[1];
            }

            if (INICIO.TOWER == 2)
            {
                gameObject.GetComponent<Image>().sprite = Sprites[2];
            }

            if (INICIO.TOWER == 3)
            {
                gameObject.GetComponent<Image>().sprite = Sprites[3];
            }

            if (INICIO.TOWER == 4)
            {
                gameObject.GetComponent<Image>().sprite = Sprites[4];
            }

            if (INICIO.TOWER == 5)
            {
                gameObject.GetComponent<Image>().sprite = Sprites[5];
            }

        }




    }


     /// <summary>
     /// The branches above index into this array. If it is shorter than the highest index reached,
     /// an IndexOutOfRangeException is thrown.
     /// </summary>
     public Sprite[] Sprites;

}

using UnityEngine;

public class CopiaTexto : MonoBehaviour {

    public GameObject Origen;


    // Use this for initialization
    void Start () {

       

	}
	
	// Update is called once per frame
	void Update () {


        // Copies the text of Origen every frame, so both objects need a TextMesh.
        gameObject.GetComponent<TextMesh>().text = Origen.GetComponent<TextMesh>().text;



       

    }
}

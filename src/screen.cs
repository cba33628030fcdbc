/*
 * Each frame, shows one of three buttons by the static btn: 0 shows btn1, 1 shows btn2 and 2 shows
 * btn3, hiding the other two. Any other value leaves the buttons as they were.
 */
using UnityEngine;

[System.Serializable]
public class screen : MonoBehaviour {
    public GameObject btn1;
    public GameObject btn2;
    public GameObject btn3;
    [System.NonSerialized]
    public static int btn;
    [System.NonSerialized]
    public static bool toc;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        if (btn == 0) {
            btn1.SetActive(true);
            btn2.SetActive(false);
            btn3.SetActive(false);
        }
        if (btn == 1) {
            btn1.SetActive(false);
            btn2.SetActive(true);
            btn3.SetActive(false);
        }
        if (btn == 2) {
            btn1.SetActive(false);
            btn2.SetActive(false);
            btn3.SetActive(true);
        }
    }
}

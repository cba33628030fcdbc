/*
 * On Start, sets a ranking row's flag from INICIO.FLAGRanking, skipping values of 999 or more; a
 * row whose TITUL text equals INICIO.MiPlayerON shows INICIO.FLAG instead.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class FlagRankin : MonoBehaviour {
    public GameObject TITUL;
    public Sprite[] Flags;
    public virtual void Start()
    {
        int none = 999;
        if (INICIO.FLAGRanking < none) ((Image)GetComponent(typeof(Image))).sprite = Flags[INICIO.FLAGRanking];
        if (null != TITUL && ((Text)TITUL.GetComponent(typeof(Text))).text == INICIO.MiPlayerON) ((Image)GetComponent(typeof(Image))).sprite = Flags[INICIO.FLAG];
    }
}

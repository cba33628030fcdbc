/*
 * Flag picker. Each frame the Image shows Flags[INICIO.FLAG], and the handlers Flag through Flag28
 * store indices 0 to 28 in INICIO.FLAG and set INICIO.Salvar to true. The shared index is read
 * again every frame, so a new choice shows here on the next frame. SelectON and SelectOFF only
 * show or hide the object a and do not touch the chosen flag.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class FLAG : MonoBehaviour {
    /// <summary>
    /// Indexed by INICIO.FLAG, so it must hold at least 29 sprites to cover the handlers' range of
    /// 0 to 28.
    /// </summary>
    public Sprite[] Flags;
    /// <summary>
    /// Shown by SelectON and hidden by SelectOFF; nothing else here uses it.
    /// </summary>
    public GameObject a;
    /// <summary>
    /// Reading every frame keeps the image in step with INICIO.FLAG wherever it is changed, at the
    /// cost of one GetComponent lookup per frame.
    /// </summary>
    public virtual void Update()
    {
        ((Image)GetComponent(typeof(Image))).sprite = Flags[INICIO.FLAG];
    }
    public virtual void SelectON()
    {
        a.SetActive(true);
    }
    public virtual void SelectOFF()
    {
        a.SetActive(false);
    }
    /// <summary>
    /// The handlers differ only in the index they store: Flag stores 0 and FlagN stores N, and each
    /// one also sets Salvar.
    /// </summary>
    public virtual void Flag()
    {
        INICIO.FLAG = 0;
        INICIO.Salvar = true;
    }
    public virtual void Flag1()
    {
        INICIO.FLAG = 1;
        INICIO.Salvar = true;
    }
    public virtual void Flag2()
    {
        INICIO.FLAG = 2;
        INICIO.Salvar = true;
    }
    public virtual void Flag3()
    {
        INICIO.FLAG = 3;
        INICIO.Salvar = true;
    }
    public virtual void Flag4()
    {
        INICIO.FLAG = 4;
        INICIO.Salvar = true;
    }
    public virtual void Flag5()
    {
        INICIO.FLAG = 5;
        INICIO.Salvar = true;
    }
    public virtual void Flag6()
    {
        INICIO.FLAG = 6;
        INICIO.Salvar = true;
    }
    public virtual void Flag7()
    {
        INICIO.FLAG = 7;
        INICIO.Salvar = true;
    }
    public virtual void Flag8()
    {
        INICIO.FLAG = 8;
        INICIO.Salvar = true;
    }
    public virtual void Flag9()
    {
        INICIO.FLAG = 9;
        INICIO.Salvar = true;
    }
    public virtual void Flag10()
    {
        INICIO.FLAG = 10;
        INICIO.Salvar = true;
    }
    public virtual void Flag11()
    {
        INICIO.FLAG = 11;
        INICIO.Salvar = true;
    }
    public virtual void Flag12()
    {
        INICIO.FLAG = 12;
        INICIO.Salvar = true;
    }
    public virtual void Flag13()
    {
        INICIO.FLAG = 13;
        INICIO.Salvar = true;
    }
    public virtual void Flag14()
    {
        INICIO.FLAG = 14;
        INICIO.Salvar = true;
    }
    public virtual void Flag15()
    {
        INICIO.FLAG = 15;
        INICIO.Salvar = true;
    }
    public virtual void Flag16()
    {
        INICIO.FLAG = 16;
        INICIO.Salvar = true;
    }
    public virtual void Flag17()
    {
        INICIO.FLAG = 17;
        INICIO.Salvar = true;
    }
    public virtual void Flag18()
    {
        INICIO.FLAG = 18;
        INICIO.Salvar = true;
    }
    public virtual void Flag19()
    {
        INICIO.FLAG = 19;
        INICIO.Salvar = true;
    }
    public virtual void Flag20()
    {
        INICIO.FLAG = 20;
        INICIO.Salvar = true;
    }
    public virtual void Flag21()
    {
        INICIO.FLAG = 21;
        INICIO.Salvar = true;
    }
    public virtual void Flag22()
    {
        INICIO.FLAG = 22;
        INICIO.Salvar = true;
    }
    public virtual void Flag23()
    {
        INICIO.FLAG = 23;
        INICIO.Salvar = true;
    }
    public virtual void Flag24()
    {
        INICIO.FLAG = 24;
        INICIO.Salvar = true;
    }
    public virtual void Flag25()
    {
        INICIO.FLAG = 25;
        INICIO.Salvar = true;
    }
    public virtual void Flag26()
    {
        INICIO.FLAG = 26;
        INICIO.Salvar = true;
    }
    public virtual void Flag27()
    {
        INICIO.FLAG = 27;
        INICIO.Salvar = true;
    }
    public virtual void Flag28()
    {
        INICIO.FLAG = 28;
        INICIO.Salvar = true;
    }
}

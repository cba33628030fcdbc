using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class FLAG : MonoBehaviour {
    /// <summary>
    /// Needs at least 29 sprites, because Flag28 stores index 28 and Update indexes with
    /// INICIO.FLAG.
    /// </summary>
    public Sprite[] Flags;
    public GameObject a;
    /// <summary>
    /// Reassigned every frame, so any change to INICIO.FLAG, from here or elsewhere, shows on the
    /// next frame.
    /// </summary>
    public virtual void Update()
    {
        ((Image)((Graphic)GetComponent(typeof(Image)))).sprite = Flags[INICIO.FLAG];
    }
    /// <summary>
    /// SelectON and SelectOFF only toggle a; they do not change the stored flag.
    /// </summary>
    public virtual void SelectON()
    {
        a.SetActive(true);
    }
    public virtual void SelectOFF()
    {
        a.SetActive(false);
    }
    /// <summary>
    /// Flag stores index 0 and each FlagN stores N, then raises INICIO.Salvar. These indexes must
    /// match the sprite order in Flags here and in the Banderas and FlagRankin arrays.
    /// </summary>
    public virtual void Flag()
    {
        int index = 0;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag1()
    {
        int index = 1;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag2()
    {
        int index = 2;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag3()
    {
        int index = 3;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag4()
    {
        int index = 4;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag5()
    {
        int index = 5;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag6()
    {
        int index = 6;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag7()
    {
        int index = 7;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag8()
    {
        int index = 8;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag9()
    {
        int index = 9;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag10()
    {
        int index = 10;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag11()
    {
        int index = 11;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag12()
    {
        int index = 12;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag13()
    {
        int index = 13;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag14()
    {
        int index = 14;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag15()
    {
        int index = 15;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag16()
    {
        int index = 16;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag17()
    {
        int index = 17;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag18()
    {
        int index = 18;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag19()
    {
        int index = 19;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag20()
    {
        int index = 20;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag21()
    {
        int index = 21;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag22()
    {
        int index = 22;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag23()
    {
        int index = 23;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag24()
    {
        int index = 24;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag25()
    {
        int index = 25;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag26()
    {
        int index = 26;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag27()
    {
        int index = 27;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
    public virtual void Flag28()
    {
        int index = 28;
        INICIO.FLAG = index;
        INICIO.Salvar = true;
    }
}

/*
 * Turns this bar segment red once the shared INICIO.Bar count falls below the number in its object
 * name; with Bar at 3, segments (4) and (5) are red.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class BAR : MonoBehaviour {
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        if (INICIO.Bar < 5 && gameObject.name == "Bar (5)") SetRed();
        if (INICIO.Bar < 4 && gameObject.name == "Bar (4)") SetRed();
        if (INICIO.Bar < 3 && gameObject.name == "Bar (3)") SetRed();
        if (INICIO.Bar < 2 && gameObject.name == "Bar (2)") SetRed();
        if (INICIO.Bar < 1 && gameObject.name == "Bar (1)") SetRed();
    }
    /// <summary>
    /// Sets green to 0 and red to 1 in two writes, keeping blue and alpha; nothing here changes the
    /// colour back.
    /// </summary>
    private void SetRed()
    {
        Image image = (Image)GetComponent(typeof(Image));
        Color color = image.color;
        color.g = 0;
        image.color = color;
        color = image.color;
        color.r = 1;
        image.color = color;
    }
}

/*
 * On Start only, shows Sprites[INICIO.FLAG], so the index must lie within the array.
 */
using UnityEngine;

[System.Serializable]
public class Banderas : MonoBehaviour {
    public Sprite[] Sprites;
    public virtual void Start()
    {
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = Sprites[INICIO.FLAG];
    }
    public virtual void Update()
    {
    }
}

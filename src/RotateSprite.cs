/*
 * Flips the sprite vertically and back over and over: the st flag lets one rot run at a time,
 * turning flipY on after 0.02 s and off after another 0.02 s.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class RotateSprite : MonoBehaviour {
    public bool st;
    public virtual void Start()
    {
    }
    public virtual void Update()
    {
        StartCoroutine(rot());
    }
    public virtual IEnumerator rot()
    {
        if (!st) {
            st = true;
            yield return new WaitForSeconds(0.02f);
            ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).flipY = true;
            yield return new WaitForSeconds(0.02f);
            ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).flipY = false;
            st = false;
        }
    }
}

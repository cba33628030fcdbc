/*
 * Destroys its own GameObject as soon as Start runs; the destroy takes effect at the end of that
 * frame.
 */
using UnityEngine;

[System.Serializable]
public class DestroyEffect : MonoBehaviour {
    public virtual void Start()
    {
        Destroy(gameObject);
    }
}

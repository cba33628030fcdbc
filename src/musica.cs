/*
 * Plays this AudioSource two seconds after Start and keeps its object across scene loads; the
 * static fa flag lets only the first instance to get there do this.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class musica : MonoBehaviour {
    [System.NonSerialized]
    public static bool fa;
    public virtual IEnumerator Start()
    {
        yield return new WaitForSeconds(2);
        if (!fa) {
            fa = true;
            ((AudioSource)GetComponent(typeof(AudioSource))).Play();
            DontDestroyOnLoad(gameObject);
        }
    }
    public virtual void Update()
    {
    }
}

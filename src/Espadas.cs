/*
 * Picks one clip at random from Sounds when the object starts and plays it on ASource; integer
 * Random.Range excludes Sounds.Length.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

[System.Serializable]
public class Espadas : MonoBehaviour {

	public AudioSource ASource;
	public AudioClip[] Sounds;
	int RND;

	public virtual void Start () {
		RND=UnityEngine.Random.Range (0,Sounds.Length);
		ASource.clip = Sounds[RND];
		ASource.Play ();
	}

	public virtual void Update () {
	}
}

/*
 * Holds two zoom speed settings and the static flag jq; Toque skips touch handling while jq is
 * true.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
[System.Serializable]
public class zoom : MonoBehaviour
{
    private float perspectiveZoomSpeed = 0.5f;
    public float orthoZoomSpeed = 0.5f;
	
	public static bool jq;
    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}

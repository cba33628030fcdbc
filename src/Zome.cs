/*
 * Holds one public GameObject reference; Start and Update both have empty bodies.
 */
using UnityEngine;
using UnityEngine.UI;
using Random = UnityEngine.Random;
[System.Serializable]
public class Zome : MonoBehaviour
{
    public GameObject a;

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }
}

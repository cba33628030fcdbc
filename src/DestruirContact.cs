/*
 * Declares a serializable MonoBehaviour whose only method, Start, has an empty body.
 */
using UnityEngine;

[System.Serializable]
public class DestruirContact : MonoBehaviour
{
    #region Public Methods

    public virtual void Start()
    {
    }

    #endregion Public Methods
}

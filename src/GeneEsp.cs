using UnityEngine;
using System.Collections;


[System.Serializable]
public class GeneEsp : MonoBehaviour {

		public GameObject Objetivo;
		Quaternion rot=Quaternion.identity;
		bool Generando;

		public virtual void Start () {

		}

		/// <summary>
		/// A new coroutine starts every frame, but the Generando flag lets only one spawn through per 0.1
		/// seconds.
		/// </summary>
		public virtual void Update () {
		
			StartCoroutine (Gen ());
		}

		public virtual IEnumerator Gen () {
			
			if (Generando == false) {
				Generando=true;
				GameObject objeto4 = (GameObject)Instantiate (Objetivo, this.gameObject.transform.position, rot);
				yield return new WaitForSeconds (.1f);
				Generando = false;
			}
		}
	}

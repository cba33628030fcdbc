/*
 * While Shot is true, fires a copy of Objetivo toward MiraX every 0.8 seconds.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GeneraInter : MonoBehaviour {

		public GameObject Objetivo;
		Quaternion rot=Quaternion.identity;
		public bool	lanza;
		public bool	Shot;
		public GameObject MiraX;



		public virtual void Update() {

			if(Shot==true){

				// lanza is set before the coroutine starts, so frames during the 0.8 second wait
				// skip firing.
				if (lanza == false) {
					lanza = true;
					StartCoroutine (Lanzando ());

				}
			}

		}

		public virtual IEnumerator Lanzando () {
			GameObject objeto4 = (GameObject)Instantiate (Objetivo, this.gameObject.transform.position, rot);
			objeto4.transform.LookAt (MiraX.transform);
			// Zeroing x and then z leaves only the y and w parts, keeping the turn toward MiraX
			// about the vertical axis and dropping any tilt.
			objeto4.transform.rotation = new Quaternion (0, objeto4.transform.rotation.y, objeto4.transform.rotation.z, objeto4.transform.rotation.w);
			objeto4.transform.rotation = new Quaternion (objeto4.transform.rotation.x, objeto4.transform.rotation.y, 0, objeto4.transform.rotation.w);

			yield return new WaitForSeconds (.8f);
			lanza=false;
		}
	}

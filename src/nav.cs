/*
 * Steers a NavMeshAgent toward target, resetting its destination only when target has moved more
 * than one unit from the last destination set.
 */
using UnityEngine;
using UnityEngine.AI;

[System.Serializable]
public class nav : MonoBehaviour {
public Transform target;

	private Vector3 destination;
	private NavMeshAgent agent;
	public virtual void Start () {
		agent = GetComponent< NavMeshAgent >();
		destination = agent.destination;
	}
	
	public virtual void Update () {
		if(Vector3.Distance(destination, target.position) > 1){
			destination = target.position;
			agent.destination = destination;
		}
	}
}

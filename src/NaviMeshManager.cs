using UnityEngine;
using UnityEngine.AI;

/// <summary>
/// On vehicles, boats and school assets: steers the NavMeshAgent through its points, in a loop,
/// while enabled.
/// </summary>
public class NaviMeshManager : MonoBehaviour {

	public Vector3[] PathPoints = new Vector3[0];
	int next;
	NavMeshAgent agent;

	void Awake()
	{
		agent = GetComponent<NavMeshAgent> ();
	}

	void Update()
	{
		if (PathPoints.Length == 0)
			return;
		agent.destination = PathPoints [next];
		if (Vector3.Distance (transform.position, PathPoints [next]) < 1f) {
			next = (next + 1) % PathPoints.Length;
		}
	}
}

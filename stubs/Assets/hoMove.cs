// A small working replacement for the hoMove waypoint mover: moves its object along its points.
using UnityEngine;

public class hoMove : MonoBehaviour
{
	public Vector3[] points = new Vector3[0];
	public float speed = 5f;
	int next;
	bool stopped;

	void Update()
	{
		if (stopped || points.Length == 0) return;
		transform.position = Vector3.MoveTowards(transform.position, points[next], speed * Time.deltaTime);
		if (transform.position == points[next]) next = (next + 1) % points.Length;
	}

	public void Stop() => stopped = true;
}

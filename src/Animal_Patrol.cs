using UnityEngine;

/// <summary>
/// Walks the animal's rigidbody from waypoint to waypoint at Speed, like DuckPatrol without the
/// duck parts. TowardsPlayer sets Speed (0 once the animal is hit).
/// </summary>
public class Animal_Patrol : MonoBehaviour {

	public Transform[] wayPoints;

	public float Speed;

	public int Curwaypoint;

	public bool dopatrol = true;

	void Update () {
		Vector3 Velocity = Vector3.zero;
		if (Curwaypoint < wayPoints.Length)
		{
			Vector3 MoveDirection = wayPoints[Curwaypoint].position - transform.position;

			//if we got close to the waypoint, go on to the next one
			if (MoveDirection.magnitude < .5)
			{
				Curwaypoint++;
			}
			else
			{
				Velocity = MoveDirection.normalized * Speed;
			}
		}
		else if (dopatrol)
		{
			Curwaypoint = 0;
		}
		GetComponent<Rigidbody>().velocity = Velocity;
	}
}

/*
 * Flies a duck along the positions of objects tagged Points, setting its Rigidbody velocity toward
 * each one in turn, then starts over from the first if dopatrol is set or stops if it is not.
 */
using UnityEngine;

public class DuckMainPagePatrol : MonoBehaviour {
	
	public Transform[] wayPoints;

	public float Speed;

	public int Curwaypoint;

	public Vector3 Target;

	public Vector3 MoveDirection;

	public Vector3 Velocity;

	public GameObject[] Points;

	public bool dopatrol = true;
	// Use this for initialization
	void Start () {
		Points = GameObject.FindGameObjectsWithTag("Points");

		// wayPoints must already have at least as many slots as there are tagged objects, because
		// this loop only fills slots and never resizes the array.
		for (int h = 0; h < Points.Length; h++)
		{
			wayPoints[h] = Points[h].transform;
		}

		gameObject.GetComponent<Animator> ().SetBool ("Duck_fly",true);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Curwaypoint < wayPoints.Length) 
		{
            Target = wayPoints[Curwaypoint].position;
            MoveDirection = Target - transform.position;

			// Reading the current velocity back means the frame that reaches a waypoint keeps the
			// previous speed instead of stopping.
			Velocity = GetComponent<Rigidbody>().velocity;

			//if we got close to the waypoint
			if (MoveDirection.magnitude < .5)
			{
                if (Curwaypoint == 0)
                {
                    gameObject.transform.rotation = Quaternion.Euler(0, 270, 0);
                }
                else if (Curwaypoint == 1)
                {
                    gameObject.transform.rotation = Quaternion.Euler(0, 90, 0);
                }

				Curwaypoint++;
			}
			else
			{
				Velocity = MoveDirection.normalized * Speed; 
			}
		}
		else
		{
		if (dopatrol)
		{
			Curwaypoint = 0;
		}
		else 
		{
			//stay idle at last waypoint 
		
				Velocity = Vector3.zero;
			}
		}
		GetComponent<Rigidbody>().velocity = Velocity;
	
	}
}

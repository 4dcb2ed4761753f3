/*
 * Moves a duck between its waypoints by setting its Rigidbody velocity every frame. Reaching the
 * second waypoint counts as a missed bird: the duck's parent is destroyed, the device vibrates,
 * and either the spawner is told to spawn again or, at a score of 600 or more, a level-up is
 * signalled. The static fields are shared by all ducks, and each new duck's Start clears the
 * level-up flag and the spawner counters.
 */
using UnityEngine;



public class DuckPatrol : MonoBehaviour {
		
		public Transform[] wayPoints;

		public float Speed;

		public int Curwaypoint;

		public Vector3 Target;

		public Vector3 MoveDirection;

		public Vector3 Velocity;

	/// <summary>
	/// Shared by all ducks: set just before LUP is called and cleared again in each duck's Start.
	/// </summary>
	public static bool LevelUpAsked = false;
	int i=0;

	public static int DuckI=0;
	public bool dopatrol = true; 

	/// <summary>
	/// Each Start adds one and each miss at waypoint 1 subtracts one, so this tracks ducks still in
	/// flight across all instances.
	/// </summary>
	public static int DuckSpawned;
	void Start () 
	{
		LevelUpAsked = false;
		i = 0;
		DuckSpawnnerManger.DuckNumbers = 0;
		DuckI = 0;
		DuckSpawned++;
	}
	
	// Update is called once per frame
	void Update () 
		{
		
		if (Curwaypoint < wayPoints.Length) 
		{
			Target = wayPoints[Curwaypoint].position;

			MoveDirection = Target - transform.position;

			Velocity = GetComponent<Rigidbody>().velocity;

			//if we got close to the waypoint
			if (MoveDirection.magnitude < .5)
			{
				// DuckRotate only picks the facing, 90 degrees here and 270 in the other branch;
				// apart from that, the two branches handle a miss the same way.
				if (DuckSpawnnerManger.DuckRotate) {
					gameObject.GetComponent<Animator>().SetBool("Duck_fly",true);
					if (Curwaypoint == 0)
						gameObject.transform.rotation = Quaternion.Euler (0, 90, 0);
					else if (Curwaypoint == 1){
						gameObject.transform.rotation = Quaternion.Euler(0, 90, 0);
						DuckSpawned--;
						if (Score_Manager.LevelScore >= 600){

							if (MenuScript.Ducka){
								
								// A score from 600 to 1199 gives indicator 1 and 1200 or more
								// gives 2; for example, 950 sets 1.
								if (Score_Manager.LevelScore >= 600 && Score_Manager.LevelScore < 1200){
									DuckSpawnnerManger.Indicator_Lup = 1;
								}
								else if (Score_Manager.LevelScore >= 1200){
									DuckSpawnnerManger.Indicator_Lup = 2;
								}
								
								DuckSpawnnerManger.Duckhit = true;
							}
							
							else{
								
								if (Score_Manager.LevelScore >= 600 && Score_Manager.LevelScore < 1200){
									// LevelUpCalls acts as a guard, so LUP runs only while the
									// count is still zero, even if several ducks escape after the
									// threshold.
									if (DuckSpawnnerManger.LevelUpCalls == 0){
										DuckSpawnnerManger.LevelUpCalls++;
										LevelUpAsked = true;
										DuckSpawnnerManger.LUP();
									}
								}
								
								else if (Score_Manager.LevelScore >= 1200){
									if (DuckSpawnnerManger.LevelUpCalls == 0){
										DuckSpawnnerManger.LevelUpCalls++;
										LevelUpAsked = true;
										DuckSpawnnerManger.LUP();
									}
								}
							}
						}
						
						else{
							DuckSpawnnerManger.Duckhit = true;
						}
						Score_Manager.MissedBird++;
						Handheld.Vibrate();
						
						// The duck must be a child of the spawned object. Destroy takes effect at
						// the end of the frame, so Curwaypoint++ and the velocity write below
						// still run.
						Destroy(gameObject.transform.parent.gameObject);
						
					}
				}



				else {
					gameObject.GetComponent<Animator>().SetBool("Duck_fly",true);
					if (Curwaypoint == 0)
						gameObject.transform.rotation = Quaternion.Euler (0, 270, 0);
					else if (Curwaypoint == 1){
						gameObject.transform.rotation = Quaternion.Euler(0, 270, 0);
						DuckSpawned--;
						if (Score_Manager.LevelScore >= 600){

							if (MenuScript.Ducka){
								
								if (Score_Manager.LevelScore >= 600 && Score_Manager.LevelScore < 1200){
									DuckSpawnnerManger.Indicator_Lup = 1;
								}
								else if (Score_Manager.LevelScore >= 1200){
									DuckSpawnnerManger.Indicator_Lup = 2;
								}
								
								DuckSpawnnerManger.Duckhit = true;
							}
							
							else{
								
								if (Score_Manager.LevelScore >= 600 && Score_Manager.LevelScore < 1200){
									if (DuckSpawnnerManger.LevelUpCalls == 0){
										DuckSpawnnerManger.LevelUpCalls++;
										LevelUpAsked = true;
										DuckSpawnnerManger.LUP();
									}
								}
								
								else if (Score_Manager.LevelScore >= 1200){
									if (DuckSpawnnerManger.LevelUpCalls == 0){
										DuckSpawnnerManger.LevelUpCalls++;
										LevelUpAsked = true;
										DuckSpawnnerManger.LUP();
									}
								}
							}
						}
						
						else{
							DuckSpawnnerManger.Duckhit = true;
						}
						Score_Manager.MissedBird++;
						Handheld.Vibrate();
						
						Destroy(gameObject.transform.parent.gameObject);
						
					}
				}
				Curwaypoint++;
			}
			else
			{
				//when there's a waypoints it moves towards there
				Velocity = MoveDirection.normalized * Speed; 
			}
		}
		else
		{
			// With dopatrol cleared, a duck that passes every waypoint without being destroyed
			// stops where it is.
			if (dopatrol)
			{
				Curwaypoint = 0;
			}
			else 
			{
				Velocity = Vector3.zero;
			}
		}
		GetComponent<Rigidbody>().velocity = Velocity;
		
	}
}

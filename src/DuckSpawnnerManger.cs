/*
 * Spawns duck prefabs from two spawn points, D1 and D2, in a pattern chosen by the static
 * Indicator_Lup. Each frame, Update starts one of the coroutines Sp, Sp1, Sp2 or Sp3 according to
 * that indicator, and starts the last two only while DuckPatrol.DuckSpawned is 0. Each coroutine
 * draws a random height and depth and picks Duck1, Duck2 or Duck3 by which zone that point falls
 * in. It spawns only while the static Duckhit is true and clears Duckhit as soon as it spawns. LUP
 * sets Duckhit true again and raises Indicator_Lup from the level score, which moves play on to
 * the next pattern.
 */
using UnityEngine;
using System.Collections;

public class DuckSpawnnerManger : MonoBehaviour {

	/// <summary>
	/// Spawn point that goes with DuckRotate false. Its x is kept; only y and z are moved before
	/// each spawn from it.
	/// </summary>
	public GameObject D1;
	/// <summary>
	/// Second spawn point, which goes with DuckRotate true. It also keeps its x and takes the new y
	/// and z.
	/// </summary>
	public GameObject D2;
	/// <summary>
	/// Prefab spawned when the drawn height lies outside both the low and the middle height bands.
	/// </summary>
	public GameObject Duck1;
	/// <summary>
	/// Prefab for the middle band: height 15 to 19 with depth between about 30 and 35.
	/// </summary>
	public GameObject Duck2;
	/// <summary>
	/// Prefab for the low band: height from 8 up to below 14 (below 15 in Sp1 to Sp3), with depth
	/// over 25 and under 30.
	/// </summary>
	public GameObject Duck3;
	/// <summary>
	/// Spawn gate. Each coroutine spawns only while this is true and sets it false right after a
	/// spawn, so nothing more spawns until it is set true again, as LUP does.
	/// </summary>
	public static bool Duckhit;
	private float posz;
	private float posy;
	/// <summary>
	/// Last drawn height and depth. Sp1 to Sp3 compare the next draw against these and shift an
	/// exactly equal value by 10.
	/// </summary>
	private float Lposz;
	private float Lposy;
	/// <summary>
	/// Set false after a spawn from D1 and true after one from D2, so it reflects the latest spawn.
	/// </summary>
	public static bool DuckRotate = false;
	/// <summary>
	/// Offset position used by Sp2 and Sp3: the drawn point moved 5 units on each axis, in a
	/// direction that depends on where the point lies.
	/// </summary>
	private float UpdatePosYSp2;
	private float UpdatePosZSp2;
	private bool s = false;
	public static bool ScoreUp;
	/// <summary>
	/// Pattern selector read by Update: 0 runs Sp (single ducks), 1 runs Sp1 (pairs from one
	/// point), 2 runs Sp2 (pairs from both points), 3 runs Sp3 (triples).
	/// </summary>
	public static int Indicator_Lup;
	public static int DuckNumbers;
	/// <summary>
	/// Static fields outlive this component, so Start puts them back to their opening values.
	/// Setting Duckhit to true lets the first spawn happen.
	/// </summary>
	void Start () {
		LevelUpCalls = 0;
		DuckNumbers = 0;
		DuckRotate = false;
		Duckhit = true;
		s = false;
		Indicator_Lup = 0;
	}
	void Update () {

		// Sp and Sp1 are started every frame, but a run spawns only while Duckhit is true. Sp2 and
		// Sp3 are also held back while DuckPatrol.DuckSpawned is not 0.
		if (Indicator_Lup == 0) {
						StartCoroutine (Sp ());
				} else if (Indicator_Lup == 1) {
						StartCoroutine (Sp1 ());
				} else if (Indicator_Lup == 2) {
						if (DuckPatrol.DuckSpawned == 0) {
								StartCoroutine (Sp2 ());
						}
				} else if (Indicator_Lup == 3 && DuckPatrol.DuckSpawned == 0) {        
						StartCoroutine (Sp3 ());                       
				}

	}
	/// <summary>
	/// Holds the integer 0 to 9 from Random.Range(0, 10). An even value (5 of the 10 outcomes)
	/// picks D1, or the D1-first order.
	/// </summary>
	private float Number;
	/// <summary>
	/// Set to 0 in Start and after the last spawn of each sequence in Sp1 to Sp3.
	/// </summary>
	public static int LevelUpCalls =0;
	/// <summary>
	/// Single-duck pattern. After a 0.1 s wait it picks D1 or D2 with even odds, shows only that
	/// point, and spawns one duck there if Duckhit is set.
	/// </summary>
	public IEnumerator Sp(){
		yield return new WaitForSeconds(0.1f);
		// Integer overload, so the result is 0 to 9; the upper bound 10 is excluded.
		Number = Random.Range(0, 10);
			if (Number % 2 == 0) {
						
							D1.SetActive (true);
							D2.SetActive (false);
							s = false;
				// Zones: height 8 to below 14 with depth between 25 and 30 gives Duck3; height 15
				// to 19 with depth between 30 and 35 gives Duck2; a height outside both bands
				// gives Duck1. A height inside a band whose depth falls outside it spawns nothing
				// and leaves Duckhit true, so a later run draws again. For example, y 10 with z 33
				// spawns nothing, while y 21 with z 33 spawns Duck1.
				if (Duckhit) {
						// Float overload, inclusive at both ends, so y lies in 8 to 24 and z in
						// 25.4 to 42.2.
						posy = Random.Range (8f, 24f);
						posz = Random.Range (25.4f, 42.2f);
							if (posy >= 8 && posy < 14) {
									if (posz > 25 && posz < 30) {
											D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
											Instantiate (Duck3, D1.transform.position, D1.transform.rotation);
											DuckRotate = false;
											Duckhit = false;
									}
							} else if (posy >= 15 && posy <= 19) {
									if (posz > 30 && posz < 35) {
					
											D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
											Instantiate (Duck2, D1.transform.position, D1.transform.rotation);
											DuckRotate = false;
											Duckhit = false;
									}
							} else {
					
									D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
									Instantiate (Duck1, D1.transform.position, D1.transform.rotation);
									DuckRotate = false;
									Duckhit = false;
							}

				}
						// Saved as the last draw for Sp1 to Sp3, even when no duck spawned in this
						// run.
						Lposy = posy;
						Lposz = posz;
		}else {
			// Uses the same zones as the D1 branch, but spawns from D2 and sets DuckRotate to
			// true.
			D2.SetActive (true);
			D1.SetActive (false);
			s = true;
				if (Duckhit) {
						posy = Random.Range (8f, 24f);
						posz = Random.Range (25.4f, 42.2f);
						if (posy >= 8 && posy < 14) {
								if (posz > 25 && posz < 30) {
										D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, posy, posz);
										Instantiate (Duck3, D2.transform.position, D2.transform.rotation);
										DuckRotate = true;
										Duckhit = false;
								}
						} else if (posy >= 15 && posy <= 19) {
								if (posz > 30 && posz < 35) {
				
										D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, posy, posz);
										Instantiate (Duck2, D2.transform.position, D2.transform.rotation);
										DuckRotate = true;
										Duckhit = false;
								}
						} else {
								D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, posy, posz);
								Instantiate (Duck1, D2.transform.position, D2.transform.rotation);
								DuckRotate = true;
								Duckhit = false;
								
						}

				
				}
		}


	}
	/// <summary>
	/// Pair pattern. Both points are shown, then two ducks of the same prefab spawn 2 seconds apart
	/// from the same point and position; Number chooses D1 or D2.
	/// </summary>
	private IEnumerator Sp1(){
		
		D1.SetActive (true);
		D2.SetActive (true);
		s = false;
		if (Duckhit) {
				posy = Random.Range (8f, 24f);
				posz = Random.Range (25.4f, 42.2f);
				// An exact repeat of the last height is moved by 10: 24 goes to 14, values from 14
				// up to below 24 go down, and lower values go up. So 20 becomes 10 and 9 becomes
				// 19.
				if (Lposy == posy) {
						if (posy == 24) {
								posy-=10;
						} else if(posy>=14 && posy<24) {
							posy-=10;
					}else 
						posy+=10;
				}
				// The same rule for depth: 25.4 drops to 15.4, and any other repeated value, such
				// as 30, rises by 10 to 40.
				if (Lposz == posz) {
					if(posz==25.4f){
						posz-=10;}
					else if(posz >= 15.4f && posz<25.4f){
						posz-=10;
					}
					else
						posz+=10;
				}
				
                // The low band here reaches up to below 15, and the middle band accepts depth from
                // 30 inclusive. As in Sp, a height inside a band with depth outside it spawns
                // nothing.
                if (posy >= 8 && posy < 15) {
						if (posz > 25 && posz < 30) {
								
							Number = Random.Range (0, 10);
					
							if(Number%2==0 ){
								D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
								Instantiate (Duck3, D1.transform.position, D1.transform.rotation);
								DuckRotate = false;
								// Duckhit is cleared before the wait. As long as it stays false,
								// the Sp1 runs that Update starts on later frames skip the spawn
								// block while this one waits.
								Duckhit = false;	
								yield return new WaitForSeconds(2f);
								D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
								Instantiate (Duck3, D1.transform.position, D1.transform.rotation);
								DuckRotate = false;
								Duckhit = false;
								// Reset only after the second duck of the pair has spawned.
								LevelUpCalls=0;				
							}
							else{
								D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, posy, posz);
								Instantiate (Duck3, D2.transform.position, D2.transform.rotation);
								DuckRotate = true;
								Duckhit = false;
								yield return new WaitForSeconds(2f);
								D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, posy, posz);
								Instantiate (Duck3, D2.transform.position, D2.transform.rotation);
								DuckRotate = true;
								Duckhit = false;
								LevelUpCalls=0;
							}
						}
				} else if(posy>=15 && posy<=19){
					if(posz>=30 && posz<35){
							
							Number = Random.Range (0, 10);
							if(Number%2==0 ){
								D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
								Instantiate (Duck2, D1.transform.position, D1.transform.rotation);
								DuckRotate = false;
								Duckhit = false;	
								yield return new WaitForSeconds(2f);
								D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
								Instantiate (Duck2, D1.transform.position, D1.transform.rotation);
								DuckRotate = false;
								Duckhit = false;
								LevelUpCalls=0;				
							}
							else{
							
								D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, posy, posz);
								Instantiate (Duck2, D2.transform.position, D2.transform.rotation);
								DuckRotate = true;
								Duckhit = false;
								yield return new WaitForSeconds(2f);
								D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, posy, posz);
								Instantiate (Duck2, D2.transform.position, D2.transform.rotation);
								DuckRotate = true;
								Duckhit = false;
								LevelUpCalls=0;
							}
					}
				}else{
					Number = Random.Range (0, 10);
					if(Number%2==0 ){
						D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
						Instantiate (Duck1, D1.transform.position, D1.transform.rotation);
						DuckRotate = false;
						Duckhit = false;	
						yield return new WaitForSeconds(2f);
						D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
						Instantiate (Duck1, D1.transform.position, D1.transform.rotation);
						DuckRotate = false;
						Duckhit = false;
						LevelUpCalls=0;				
					}
					else{
						D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, posy, posz);
						Instantiate (Duck1, D2.transform.position, D2.transform.rotation);
						DuckRotate = true;
						Duckhit = false;
						yield return new WaitForSeconds(2f);
						D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, posy, posz);
						Instantiate (Duck1, D2.transform.position, D2.transform.rotation);
						DuckRotate = true;
						Duckhit = false;
						LevelUpCalls=0;
					}
				}
		}
		// Runs on every call, including calls that skipped spawning because Duckhit was false. It
		// then records this run's height and depth as the last draw.
		MenuScript.Ducka=false;
		Lposy = posy;
		Lposz = posz;
	}
	/// <summary>
	/// Staggered pair from both points: one duck at the drawn point from D1 and one at the offset
	/// point from D2, spawned 2 seconds apart. Update starts this only while DuckPatrol.DuckSpawned
	/// is 0.
	/// </summary>
	private IEnumerator Sp2(){
			D1.SetActive (true);
			D2.SetActive (true);
			s = false;
			if (Duckhit) {
				posy = Random.Range (8f, 24f);
				posz = Random.Range (25.4f, 42.2f);
				if (Lposy == posy) {
					if (posy == 24) {
						posy-=10;
					} else if(posy>=14 && posy<24) {
						posy-=10;
					}else 
						posy+=10;
				}
				if (Lposz == posz) {
					if(posz==25.4f){
						posz-=10;}
					else if(posz >= 15.4f && posz<25.4f){
						posz-=10;
					}
					else
						posz+=10;
				}

				// Offset point: a height in 8 to 14 moves up 5 and any other height moves down 5;
				// a depth in 25.4 to 32 gains 5 and any other depth loses 5. For y 10, z 40 the
				// offset is y 15, z 35; for y 20, z 28 it is y 15, z 33.
				if (posy >= 8 && posy <= 14) {
						UpdatePosYSp2 = posy + 5;
				} else {
						UpdatePosYSp2 = posy - 5;
				}
				if (posz >= 25.4 && posz <= 32) {
						UpdatePosZSp2 = posz + 5;
				} else {
						UpdatePosZSp2 = posz - 5;
				}
				if (posy >= 8 && posy < 15) {
						if (posz > 25 && posz < 30) {
								Number = Random.Range (0, 10);
								// An even Number spawns from D1 first and an odd one from D2
								// first. The zone still picks one prefab for both ducks.
								if (Number % 2 == 0) {
										D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
										Instantiate (Duck3, D1.transform.position, D1.transform.rotation);
										DuckRotate = false;
										Duckhit = false;
										yield return new WaitForSeconds (2f);
										D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, UpdatePosYSp2, UpdatePosZSp2);
										Instantiate (Duck3, D2.transform.position, D2.transform.rotation);
										DuckRotate = true;
										Duckhit = false;
					LevelUpCalls=0;
								} else {
										D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, UpdatePosYSp2, UpdatePosZSp2);
										Instantiate (Duck3, D2.transform.position, D2.transform.rotation);
										DuckRotate = true;
										Duckhit = false;
										yield return new WaitForSeconds (2f);
										D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
										Instantiate (Duck3, D1.transform.position, D1.transform.rotation);
										DuckRotate = false;
										Duckhit = false;
					LevelUpCalls=0;
								}
						}
				} else if (posy >= 15 && posy <= 19) {
						if (posz >= 30 && posz < 35) {
								Number = Random.Range (0, 10);
								if (Number % 2 == 0) {
										D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
										Instantiate (Duck2, D1.transform.position, D1.transform.rotation);
										DuckRotate = false;
										Duckhit = false;
										yield return new WaitForSeconds (2f);
										D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, UpdatePosYSp2, UpdatePosZSp2);
										Instantiate (Duck2, D2.transform.position, D2.transform.rotation);
										DuckRotate = true;
										Duckhit = false;
					LevelUpCalls=0;
								} else {
										D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, UpdatePosYSp2, UpdatePosZSp2);
										Instantiate (Duck2, D2.transform.position, D2.transform.rotation);
										DuckRotate = true;
										Duckhit = false;
										yield return new WaitForSeconds (2f);
										D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
										Instantiate (Duck2, D1.transform.position, D1.transform.rotation);
										DuckRotate = false;
										Duckhit = false;
					LevelUpCalls=0;
								}
						}
				} else {
						Number = Random.Range (0, 10);
						if (Number % 2 == 0) {
								D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
								Instantiate (Duck1, D1.transform.position, D1.transform.rotation);
								DuckRotate = false;
								Duckhit = false;
								yield return new WaitForSeconds(2f);
								D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, UpdatePosYSp2, UpdatePosZSp2);
								Instantiate (Duck1, D2.transform.position, D2.transform.rotation);
								DuckRotate = true;
								Duckhit = false;
				LevelUpCalls=0;
						} else {
								D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, UpdatePosYSp2, UpdatePosZSp2);
								Instantiate (Duck1, D2.transform.position, D2.transform.rotation);
								DuckRotate = true;
								Duckhit = false;
								yield return new WaitForSeconds (2f);
								D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
								Instantiate (Duck1, D1.transform.position, D1.transform.rotation);
								DuckRotate = false;
								Duckhit = false;
				LevelUpCalls=0;
						}
				}
			}
			MenuScript.Ducka = false;
			Lposy = posy;
			Lposz = posz;

	}

	/// <summary>
	/// Triple pattern: like Sp2, with a third duck 2 seconds after the second. The third duck goes
	/// to the drawn height at the offset depth, except in the odd Duck1 branch.
	/// </summary>
	private IEnumerator Sp3(){
		D1.SetActive (true);
		D2.SetActive (true);
		s = false;
		if (Duckhit) {
			posy = Random.Range (8f, 24f);
			posz = Random.Range (25.4f, 42.2f);
			if (Lposy == posy) {
				if (posy == 24) {
					posy-=10;
				} else if(posy>=14 && posy<24) {
					posy-=10;
				}else 
					posy+=10;
			}
			if (Lposz == posz) {
				if(posz==25.4f){
					posz-=10;}
				else if(posz >= 15.4f && posz<25.4f){
					posz-=10;
				}
				else
					posz+=10;
			}
			
			if (posy >= 8 && posy <= 14) {
				UpdatePosYSp2 = posy + 5;
			} else {
				UpdatePosYSp2 = posy - 5;
			}
			if (posz >= 25.4 && posz <= 32) {
				UpdatePosZSp2 = posz + 5;
			} else {
				UpdatePosZSp2 = posz - 5;
			}

			// Each branch spawns three ducks 2 seconds apart. DuckRotate ends up matching
			// whichever point spawned last.
			if (posy >= 8 && posy < 15) {
				if (posz > 25 && posz < 30) {
					Number = Random.Range (0, 10);
					if (Number % 2 == 0) {
                        Debug.Log("//");
						D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
							Instantiate (Duck3, D1.transform.position, D1.transform.rotation);
						DuckRotate = false;
						Duckhit = false;
						yield return new WaitForSeconds (2f);
						D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, UpdatePosYSp2, UpdatePosZSp2);
						Instantiate (Duck3, D2.transform.position, D2.transform.rotation);
						DuckRotate = true;
						Duckhit = false;
						yield return new WaitForSeconds (2f);
						// The third spawn reuses the drawn height with the offset depth; for
						// example, y 10, z 28 gives y 10, z 33.
						D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, posy, UpdatePosZSp2);
						Instantiate (Duck3, D2.transform.position, D2.transform.rotation);
						DuckRotate = true;
						Duckhit = false;


                        LevelUpCalls = 0;
					} else {
                        Debug.Log(">>>>>");
						D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, UpdatePosYSp2, UpdatePosZSp2);
						Instantiate (Duck3, D2.transform.position, D2.transform.rotation);
						DuckRotate = true;
						Duckhit = false;
						yield return new WaitForSeconds (2f);
						D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
						Instantiate (Duck3, D1.transform.position, D1.transform.rotation);
						DuckRotate = false;
						Duckhit = false;
						yield return new WaitForSeconds (2f);
						D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, UpdatePosZSp2);
						Instantiate (Duck3, D1.transform.position, D1.transform.rotation);
						DuckRotate = false;
						Duckhit = false;



                         LevelUpCalls = 0;
					}
				}
			} else if (posy >= 15 && posy <= 19) {
				if (posz >= 30 && posz < 35) {
					Number = Random.Range (0, 10);
					if (Number % 2 == 0) {
						D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
						Instantiate (Duck2, D1.transform.position, D1.transform.rotation);
						DuckRotate = false;
						Duckhit = false;	
						yield return new WaitForSeconds(2f);
						D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, UpdatePosYSp2, UpdatePosZSp2);
						Instantiate (Duck2, D2.transform.position, D2.transform.rotation);
						DuckRotate = true;
						Duckhit = false;
						yield return new WaitForSeconds(2f);
						D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, posy, UpdatePosZSp2);
						Instantiate (Duck2, D2.transform.position, D2.transform.rotation);
						DuckRotate = true;
						Duckhit = false;
						LevelUpCalls=0;		
					} else {
						D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, UpdatePosYSp2, UpdatePosZSp2);
						Instantiate (Duck2, D2.transform.position, D2.transform.rotation);
						DuckRotate = true;
						Duckhit = false;
						yield return new WaitForSeconds(2f);
						D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
						Instantiate (Duck2, D1.transform.position, D1.transform.rotation);
						DuckRotate = false;
						Duckhit = false;
						yield return new WaitForSeconds(2f);
						D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, UpdatePosZSp2);
						Instantiate (Duck2, D1.transform.position, D1.transform.rotation);
						DuckRotate = false;
						Duckhit = false;
						LevelUpCalls=0;
					}
				}
			} else {

				Number = Random.Range (0, 10);
				if (Number % 2 == 0) {
					D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
					Instantiate (Duck1, D1.transform.position, D1.transform.rotation);
					DuckRotate = false;
					Duckhit = false;	
					yield return new WaitForSeconds(2f);
					D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, UpdatePosYSp2, UpdatePosZSp2);
					Instantiate (Duck1, D2.transform.position, D2.transform.rotation);
					DuckRotate = true;
					Duckhit = false;
					yield return new WaitForSeconds(2f);
					D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, posy, UpdatePosZSp2);
					Instantiate (Duck1, D2.transform.position, D2.transform.rotation);
					DuckRotate = true;
					Duckhit = false;
					LevelUpCalls=0;			
				} else {
					// This branch starts at the drawn height with the offset depth and ends at the
					// full offset point, the reverse of the other branches.
					D2.gameObject.transform.position = new Vector3 (D2.transform.position.x, posy, UpdatePosZSp2);
					Instantiate (Duck1, D2.transform.position, D2.transform.rotation);
					DuckRotate = true;
					Duckhit = false;
					yield return new WaitForSeconds(2f);
					D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, posy, posz);
					Instantiate (Duck1, D1.transform.position, D1.transform.rotation);
					DuckRotate = false;
					Duckhit = false;
					yield return new WaitForSeconds(2f);
					D1.gameObject.transform.position = new Vector3 (D1.transform.position.x, UpdatePosYSp2, UpdatePosZSp2);
					Instantiate (Duck1, D1.transform.position, D1.transform.rotation);
					DuckRotate = false;
					Duckhit = false;
					LevelUpCalls=0;
				}
			}
		}
		MenuScript.Ducka=false;
		Lposy = posy;
		Lposz = posz;

		
	}

	/// <summary>
	/// Acts only when DuckPatrol.LevelUpAsked is true. It then re-arms Duckhit and picks the
	/// pattern from Score_Manager.LevelScore: at least 600 and under 1200 gives 1, at least 1200
	/// and under 2000 gives 2, and 2000 or more gives 3. A score below 600 leaves Indicator_Lup
	/// unchanged, and a score of 1500 selects Sp2.
	/// </summary>
	public static void LUP(){
				if (DuckPatrol.LevelUpAsked) {
						Duckhit = true;
						if (Score_Manager.LevelScore >= 600 && Score_Manager.LevelScore < 1200) {
								Indicator_Lup = 1;
						} else if (Score_Manager.LevelScore >= 1200 && Score_Manager.LevelScore < 2000) {
								Indicator_Lup = 2;
						} else if (Score_Manager.LevelScore >= 2000) {
								Indicator_Lup = 3;
						}
				}
	}
}

using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;// 5 bows total impolemented here

public class Bow_demo : MonoBehaviour
{
    public GameObject ArrowPrefab;
	public GameObject myadv;
	public GameObject mygeneratedad;

    public GameObject ArrowofModel1;
    public GameObject ArrowofModel2;
    public GameObject ArrowofModel3;
    public GameObject ArrowofModel4;
    public GameObject ArrowofModel5;

    private int BowNumber;
    public GameObject Bow1;// Static is 1.
    public GameObject Bow2;
    public GameObject Bow3;
    public GameObject Bow4;
    public GameObject Bow5;

    public GameObject SpawnPoint1;// Spawn Point is for the silencer there is a bullet shot from a different location than 1,2.
    public GameObject SpawnPoint2;
    public GameObject SpawnPoint3;
    public GameObject SpawnPoint4;
    public GameObject SpawnPoint5;

    public GameObject BirdBreakEffect;
    public GameObject DearHurtEffect;

    GameObject HittedObj;

    GameObject SpawnpointForRayCastGun;

    public GameObject Duck1Prefab;
    public GameObject Duck2Prefab;
    public GameObject Duck3Prefab;

    Transform DuckKilledPositionRotation;

    private bool Firevar;

    public int Force;
    public ScoreFlashFollow3D sc;
    // new ones
    private int Range = 10000;
    RaycastHit hit;
    private bool StagHitFunExecute, EleHitFunExecute;
    public static bool StagHit,Elhit,DHit;
    public AudioClip ArrowSound;
    AudioSource aud;
    public static bool StagKilledDestroy;
    public int totalarrow;
    // Use this for initialization
    void Start () {
        int k = PlayerPrefs.GetInt("selectedlevel");
        if (k == 0) PlayerPrefs.SetInt("selectedlevel", 1);
				refillarrow();
         aud= GetComponent<AudioSource>();//make sure there is one audio source
        StagHitFunExecute = false;
         EleHitFunExecute = false;


        BowNumber = MainMenuScript.BowNumber;


        Firevar = true;
		StagKilledDestroy = false;


        if (BowNumber == 1) {// We instantated the right Bow by bownumber
            Bow1.SetActive(true);
            Bow2.SetActive(false);
            Bow3.SetActive(false);
            Bow4.SetActive(false);
            Bow5.SetActive(false);

            Force = 100;
        }

        else if (BowNumber == 2) {
            Bow1.SetActive(false);
            Bow2.SetActive(true);
            Bow3.SetActive(false);
            Bow4.SetActive(false);
            Bow5.SetActive(false);

            Force = 120;
        }

        else if (BowNumber == 3) {
            Bow1.SetActive(false);
            Bow2.SetActive(false);
            Bow3.SetActive(true);
            Bow4.SetActive(false);
            Bow5.SetActive(false);

            Force = 140;
        }


        else if (BowNumber == 4) {
            Bow1.SetActive(false);
            Bow2.SetActive(false);
            Bow3.SetActive(false);
            Bow4.SetActive(true);
            Bow5.SetActive(false);

            Force = 125;
        }

        else if (BowNumber == 5) {
            Bow1.SetActive(false);
            Bow2.SetActive(false);
            Bow3.SetActive(false);
            Bow4.SetActive(false);
            Bow5.SetActive(true);

            Force = 150;
        }
    }

    void Update() {
         
        if(StagHitFunExecute)
        {
			TowardsPlayer.StaghitNumber++;
            StagHitFunExecute = false;
        }
        else if(EleHitFunExecute)
        {
            TowardsPlayer.ElehitNumber++;
            EleHitFunExecute = false;
        }
           

       Debug.DrawLine(Camera.main.transform.position, Camera.main.transform.TransformDirection(Vector3.forward), Color.cyan);
       RayCrossHair();

    }

    public void Fire()
    {
		
        StartCoroutine(FireArrow());
		

    }// end of fire


    # region Main Firing Logic
    IEnumerator FireArrow()
	{
		print ("inside of m");
		totalarrow--;
		GameObject.Find ("totalarrow").GetComponent<Text>().text=totalarrow.ToString();

        Firevar = false;// the bool preven a arrow from being called before another action is finsh

        yield return new WaitForSeconds(0.2f);

        aud.PlayOneShot(ArrowSound);//play the sound of the bow being fired

        if (BowNumber == 1){
			print ("inside of m inside bowno is 1");	
            ArrowofModel1.SetActive(false);// make the arrow on the bow disappear

            GameObject ar1 = Instantiate(ArrowPrefab, SpawnPoint1.transform.position, SpawnPoint1.transform.rotation) as GameObject;//instantatiate a arrow

            ar1.GetComponent<Rigidbody> ().velocity = SpawnPoint1.transform.TransformDirection(Vector3.forward * Force);// gives it a velocity forward with a little bit of speed
        }

        if (BowNumber == 2){// same as above but with spawn point two as a differnt location
            ArrowofModel2.SetActive(false);

            GameObject ar1 = Instantiate(ArrowPrefab, SpawnPoint2.transform.position, SpawnPoint2.transform.rotation) as GameObject;

			ar1.GetComponent<Rigidbody>().velocity = SpawnPoint2.transform.TransformDirection(Vector3.forward * Force);
        }

        if (BowNumber == 3){

            ArrowofModel3.SetActive(false);

            GameObject ar1 = Instantiate(ArrowPrefab, SpawnPoint3.transform.position, SpawnPoint3.transform.rotation) as GameObject;

			ar1.GetComponent<Rigidbody>().velocity = SpawnPoint3.transform.TransformDirection(Vector3.forward * Force);
        }

        if (BowNumber == 4){
            ArrowofModel4.SetActive(false);

            GameObject ar1 = Instantiate(ArrowPrefab, SpawnPoint4.transform.position, SpawnPoint4.transform.rotation) as GameObject;

			ar1.GetComponent<Rigidbody>().velocity = SpawnPoint4.transform.TransformDirection(Vector3.forward * Force);
            ar1.GetComponent<Arrow_Script> ().enabled = false;//the six arrows are for animation purposes so it moves a little faster by not worrying about collison
            ar1.GetComponent<BoxCollider> ().enabled = false;// look in class arrow script for more info.
            StartCoroutine (RayFire());
        }

        if (BowNumber == 5){
            ArrowofModel5.SetActive(false);

            GameObject ar1 =Instantiate(ArrowPrefab, SpawnPoint5.transform.position, SpawnPoint5.transform.rotation) as GameObject;

			ar1.GetComponent<Rigidbody>().velocity = SpawnPoint5.transform.TransformDirection(Vector3.forward * Force);
            ar1.GetComponent<Arrow_Script>().enabled = false;
            ar1.GetComponent<BoxCollider>().enabled = false;
            StartCoroutine(RayFire());
        }

        yield return new WaitForSeconds (0.25f);
	

        if (BowNumber == 1) // make the arrow selected by bow number appear again.
        {
            ArrowofModel1.SetActive(true);
        }
        if (BowNumber == 2)
        {
            ArrowofModel2.SetActive(true);
        }
        if (BowNumber == 3)
        {
            ArrowofModel3.SetActive(true);
        }
        if (BowNumber == 4)
        {
            ArrowofModel4.SetActive(true);
        }
        if (BowNumber == 5)
        {
            ArrowofModel5.SetActive(true);
        }
       

        yield return new WaitForSeconds(0.5F);

        Firevar = true;// bool is set to true so the player can user arrow again.

    }//end of FireArrow
    #endregion

	#region Button Control Logic
    public void OnButtonPressed()
    {

        if (Firevar)// if cool down is done then the player can play a arrow
        {  
			if(totalarrow>0)
			{
                if (BowNumber == 0 || BowNumber == 1)
                {
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Pressed_1", true);
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Up_1", false);
                }
                else if (BowNumber == 2)
                {
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Pressed_2", true);
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Up_2", false);
                }

                else if (BowNumber == 3)
                {
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Pressed_3", true);
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Up_3", false);
                }

                else if (BowNumber == 4)
                {
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Pressed_4", true);
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Up_4", false);
                }

                else if (BowNumber == 5)
                {
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Pressed_5", true);
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Up_5", false);
                }


			}
			else
			{
				print("no arrow avail");

				GameObject.Find ("warning").GetComponent<Text> ().text = "No Arrows Available";


				GameObject.Find ("btnpurchase").GetComponent<ETCButton> ().activated=true;
				GameObject.Find ("btnpurchase").GetComponent<ETCButton> ().visible=true;

			}

        }// end of if var

    }//end of on button pressed

	public void purchasearrow()
	{
		showadv ();
		refillarrow ();
	}


    public void OnButtonUp() {
        if (Firevar) {
			if(totalarrow>0)
			{
				if (BowNumber == 0 || BowNumber == 1) {
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Up_1", true);
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Pressed_1", false);
					
					StartCoroutine(FireArrow());// play the arrow right there

                }
                else if (BowNumber == 2) {
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Up_2",true);
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Pressed_2",false);

					StartCoroutine(FireArrow());// play the arrow right there

                }

                else if (BowNumber == 3) {
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Up_3",true);
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Pressed_3",false);

					StartCoroutine(FireArrow());// play the arrow right there

                }

                else if (BowNumber == 4) {
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Up_4", true);
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Pressed_4", false);

					StartCoroutine(FireArrow());// play the arrow right there

                }

                else if (BowNumber == 5) {
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Up_5", true);
                    GameObject.Find("FirstPersonCharacter").GetComponent<Animator>().SetBool("Fire_Pressed_5", false);

					StartCoroutine(FireArrow());// play the arrow right there

                }
			}
            else
			{
				print("no arrow avail");
				}
			}// end of var fire

    }// end of button up
	#endregion

	#region Menu Hit Logic
    IEnumerator RayFire() {
        if (BowNumber == 4) SpawnpointForRayCastGun = SpawnPoint4;// spawn point is a location in space where the bow fires a arrow from
        else if (BowNumber == 5) SpawnpointForRayCastGun = SpawnPoint5;

        Vector3 fwd = SpawnpointForRayCastGun.transform.TransformDirection(Vector3.forward);// cast a ray from the spawn point forward toward the target

        Debug.DrawLine(SpawnpointForRayCastGun.transform.position, fwd, Color.cyan);// a line is drawn forward from the spawn point for testing purposes

        if (Physics.Raycast(SpawnpointForRayCastGun.transform.position, fwd, out hit, Range)) {// the ray is cast forward if it hits somthing 
            if (hit.collider.CompareTag("Dolphin")) {// if it hits the dolphin then
                HittedObj = hit.collider.gameObject;

				ScoreFlashFollow3D.Score = 500;//point flash will say 500 points as the UI toll tip
				Score_Manager.LevelScore+=500;// socre manger will add 500 to the total score in the game

                Instantiate(BirdBreakEffect, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));// instantiate the break efect hat the dolphin theough in the same position with it roatation as well
                Vector3 pos = new Vector3(hit.point.x, hit.point.y + 5f, hit.point.z);// point flash effect which is billboard effect that shows your points earned with an animatino on a the target location
                Instantiate(sc, pos, Quaternion.FromToRotation(Vector3.forward, hit.normal));// same as above vector 3 position for where point flash will spawn on target same with rotatino
				hit.collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionZ;// lock dolphin rigid body for the defualt fall down
				hit.collider.gameObject.GetComponent<Rigidbody>().mass=2000;// very heavy so when hit by a arrow the dolphin moves a little	

                GameObject.Find("SpawnDolphinpoints").GetComponent<DolphinSpawn>().enabled = true;// enable the dolphin spawner to spawn a new dolphin

                StartCoroutine(DestroyDolphin());// destroy the dolphin after .6 seconds


            }//********************END OF DOLPHIN HIT************************

			//********************DUCK HIT************************
			if (hit.collider.CompareTag("Duck")) {// if it is a duck then
                Bow_demo.DHit = true;
                DuckKilledPositionRotation = hit.collider.gameObject.transform;
				HittedObj = hit.collider.transform.parent.gameObject;//  the hitted object is the parent give to the son so to speak
				ScoreFlashFollow3D.Score = 100;// show pointsflash 100 points
				Score_Manager.LevelScore+=100;// total score will add 100 

				Instantiate(BirdBreakEffect, hit.point, Quaternion.FromToRotation(Vector3.forward, hit.normal));// instantiate a break effect to show the duck is being killed
				
				Vector3 pos = new Vector3(hit.point.x, hit.point.y+2f, hit.point.z);
				Instantiate(sc, pos, Quaternion.FromToRotation(Vector3.forward, hit.normal));
				
                // Spawnind stuff now
				// Indicator_Lup****Explain:Track down the number of Duck1 is dune by player. if the duck in the while statement when shot activate the spawning function for the first number. If the Ducks exceeded
				// the threshold go to the next statement. If it is true activate the second duck spawn indicator. Else go to the next condtion with 2000+ if that does not work execture
				// the last one. What this does for that lup is keep track of teh number of ducks killed and then spawn a duck prefab in the spawners class with this class indicator.                 
                if (Score_Manager.LevelScore>=600 && Score_Manager.LevelScore<1200)// if statement will spawn a new duck that does a two pass spawining only
                {
                    if (DuckSpawnnerManger.Indicator_Lup == 0)
                    {
                        DuckSpawnnerManger.Indicator_Lup = 1;
                    }
                    else
                        DuckPatrol.DuckI++;//track 2 pass for all spawners don know why should be ++++No explain needed
                }

                else if (Score_Manager.LevelScore >= 1200 && Score_Manager.LevelScore < 2000)// same as above but for a differnt duck
                {
                    if (DuckSpawnnerManger.Indicator_Lup == 0 || DuckSpawnnerManger.Indicator_Lup == 1)
                        DuckSpawnnerManger.Indicator_Lup = 2;
                    else
                        DuckPatrol.DuckI++;
                }
                else if (Score_Manager.LevelScore >= 2000)// same as above but for the duck 3
                {
                    if (DuckSpawnnerManger.Indicator_Lup == 0 || DuckSpawnnerManger.Indicator_Lup == 1 || DuckSpawnnerManger.Indicator_Lup == 2)
                        DuckSpawnnerManger.Indicator_Lup = 3;
                    else
                        DuckPatrol.DuckI++;
                }

                 hit.collider.enabled = false;// while the duck is flying to the spot to die make sure there is no udneeded physics reaction
				hit.collider.gameObject.GetComponent<DuckPatrol>().Speed=0;// this stops the ducks forward progress towards the bald eagle which is placed for some fake safey when it spawns directily
				hit.collider.gameObject.GetComponent<DuckPatrol>().enabled=false;// while the duck is flying to the point if the duck keeps its physic componetne it will move in it will move as new direction. Very funny though but not desired.

                hit.collider.gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0, 0, 0);// no velocity when we reach the final target.
				hit.collider.gameObject.GetComponent<Rigidbody>().useGravity=true;// now we turn on gravity since there is no glide any more
				hit.collider.gameObject.GetComponent<Rigidbody>().constraints=RigidbodyConstraints.FreezeRotationY;
				hit.collider.gameObject.transform.rotation=Quaternion.Euler(90,270, gameObject.transform.rotation.eulerAngles.z);// this makes the duck face a direction when it comes time to die we want it to always face the same way looks more better
				hit.collider.gameObject.GetComponent<Rigidbody>().mass=2000;// very heavy so the duck cannot be thrown by the arrow

				StartCoroutine(KillDuck());// if other playtester feel free to change the time in the coroutine from .6 to a number you like.



            }// end of the duck hit fuction


		//**************************************HIT STAGE***************************************************

            if (hit.collider.CompareTag("Stag"))
            {

				 
				Bow_demo.StagHit=true;// make sure when the stag is hit these bool are on. they are for the aimation managers.
				StagHitFunExecute = true;
				TowardsPlayer.StaghitNumber++;



					if (TowardsPlayer.StaghitNumber <= 1)
				{
					TowardsPlayer.Staghit = true;// if one are more hit the animation will play for the stag.
				
					Instantiate(DearHurtEffect, hit.collider.gameObject.transform.position, hit.collider.gameObject.transform.rotation);
				
					StagHitFunExecute = false;
                
				}
                else if (TowardsPlayer.StaghitNumber > 1)
                {
					ScoreFlashFollow3D.Score = 500;// if stag is hit its worth 500 points.
                    Vector3 pos = new Vector3(hit.collider.gameObject.transform.position.x, hit.collider.gameObject.transform.position.y + 1f, hit.collider.gameObject.transform.position.z);
                    Instantiate(sc, pos, Quaternion.FromToRotation(Vector3.forward, hit.collider.gameObject.transform.position));
                    Instantiate(DearHurtEffect, hit.collider.gameObject.transform.position, hit.collider.gameObject.transform.rotation);
					Score_Manager.LevelScore+=500;
						hit.collider.enabled=false;//stops the stag
						TowardsPlayer.Staghit = true;
						StagHitFunExecute = false;
				}

            }//end of stag hit

			

		//**************************HIT ELEPHANT *********************************************

			if(hit.collider.CompareTag("Elephant"))
			{
                
				Elhit=true;
				
				EleHitFunExecute = true;
				TowardsPlayer.ElehitNumber++;



				if (TowardsPlayer.ElehitNumber <= 3)
				{
					TowardsPlayer.Elehit = true;// if one are more hit the animation will play for the Elephant.
				
					Instantiate(DearHurtEffect, hit.collider.gameObject.transform.position, hit.collider.gameObject.transform.rotation);
				
					EleHitFunExecute = false;
                
				}
				else if (TowardsPlayer.ElehitNumber > 3)
                {
					ScoreFlashFollow3D.Score = 500;// if Elephant is hit its worth 500 points. same as stag
					Vector3 pos = new Vector3(hit.collider.gameObject.transform.position.x, hit.collider.gameObject.transform.position.y + 2f, hit.collider.gameObject.transform.position.z);
					Instantiate(sc, pos, Quaternion.FromToRotation(Vector3.forward, hit.collider.gameObject.transform.position));
					Vector3 p = new Vector3(hit.collider.gameObject.transform.position.x, hit.collider.gameObject.transform.position.y+1f, hit.collider.gameObject.transform.position.z);// not a place to hide the dear is the underneath part of the model.
					Instantiate(DearHurtEffect, p, hit.collider.gameObject.transform.rotation);
					Score_Manager.LevelScore +=500;
					hit.collider.enabled=false;
					TowardsPlayer.Elehit = true;
					EleHitFunExecute = false;
				}
			}// end of Elephant hit    

        }// end of if ray caste


        if (GameObject.Find("Arrow_prefab(Clone)"))// destroy the arrow on this prefab so it doesnt pop out later in the game
           {
			yield return new WaitForSeconds(0.3f);
            Destroy(GameObject.Find("Arrow_prefab(Clone)"));
        }

    }//end of Ray fire

    #endregion
	
	#region Labeled Interator Kill Duck 
    IEnumerator KillDuck() {
		StagKilledDestroy=true;
        yield return new WaitForSeconds(0.1f);

        if (HittedObj) {
			DuckPatrol.DuckSpawned--;
            if (HittedObj.name == "Duck_1(Clone)") {// based off the duck name spawn midair no touch with model
                GameObject Ducklang = Instantiate(Duck1Prefab, DuckKilledPositionRotation.transform.position, DuckKilledPositionRotation.transform.rotation) as GameObject;
                Ducklang.GetComponent<SelfDestroyBired>().enabled = true;
            }
            if (HittedObj.name == "Duck_2(Clone)") {// same as above but for differnt duck
                GameObject Ducklang = Instantiate(Duck2Prefab, DuckKilledPositionRotation.transform.position, DuckKilledPositionRotation.transform.rotation) as GameObject;
                Ducklang.GetComponent<SelfDestroyBired>().enabled = true;
            }
            if (HittedObj.name == "Duck_3(Clone)") {// same as above but for differnt  duck
                GameObject Ducklang = Instantiate(Duck3Prefab, DuckKilledPositionRotation.transform.position, DuckKilledPositionRotation.transform.rotation) as GameObject;
                Ducklang.GetComponent<SelfDestroyBired>().enabled = true;
            }
                                                                        
			Destroy(HittedObj);// once we made a specfic prefab for the lang destroy the previous.




            // From here its all about spawning the ducks so the model keeps spawning when previous ones are killed
		if (Score_Manager.LevelScore>=600 && Score_Manager.LevelScore<1200)// remeber how all this works look refernce above this is just quicker reading than copy and pasting comments over and over
            {
                if (MenuScript.RayaFire)
                {
                    DuckSpawnnerManger.Indicator_Lup = 1;
					DuckSpawnnerManger.Duckhit=true;
                    MenuScript.RayaFire = false;
                }
            }

            else if (Score_Manager.LevelScore >= 1200 && Score_Manager.LevelScore < 2000)
            {
                if (MenuScript.RayaFire)
                {
                    DuckSpawnnerManger.Indicator_Lup = 2;
					DuckSpawnnerManger.Duckhit=true;
                    MenuScript.RayaFire = false;
                }
            }
            else if (Score_Manager.LevelScore >= 2000)
            {
                if (MenuScript.RayaFire)
                {
                    DuckSpawnnerManger.Indicator_Lup = 3;
					DuckSpawnnerManger.Duckhit=true;
                    MenuScript.RayaFire = false;
                }
            }



            if (Score_Manager.LevelScore>600 && Score_Manager.LevelScore < 1200)
            {
                if (DuckPatrol.DuckI == 2)
                {
                    DuckSpawnnerManger.Indicator_Lup = 1;
					DuckSpawnnerManger.Duckhit=true;
                    DuckPatrol.DuckI = 0;
                }
            }

            else if (Score_Manager.LevelScore >= 1200 && Score_Manager.LevelScore < 2000)
            {
                if (DuckPatrol.DuckI == 2)
                {
                    DuckSpawnnerManger.Indicator_Lup = 2;
					DuckSpawnnerManger.Duckhit=true;
                    DuckPatrol.DuckI = 0;
                }
            }
            else if (Score_Manager.LevelScore >= 2000)
            {
                if (DuckPatrol.DuckI == 2)
                {
                    DuckSpawnnerManger.Indicator_Lup = 3;
					DuckSpawnnerManger.Duckhit=true;
                    DuckPatrol.DuckI = 0;
                }
            }
            else
				DuckSpawnnerManger.Duckhit=true;
        }

    }
    #endregion


	public void refillarrow()
	{
		GameObject.Find("btnpurchase").GetComponent<ETCButton>().activated = false;
		GameObject.Find ("btnpurchase").GetComponent<ETCButton> ().visible = false;
		GameObject.Find ("warning").GetComponent<Text>().text=string.Empty;
		int i = PlayerPrefs.GetInt ("selectedlevel");
		if(i==1||i==2||i==3)
			totalarrow=5;
		else if(i==4)
			totalarrow=7;
		else if(i==5||i==6||i==7)
			totalarrow=8;
		else if(i==8||i==9||i==10)
			totalarrow=10;


		GameObject.Find ("totalarrow").GetComponent<Text> ().text=totalarrow.ToString();
	}
	public void showadv()
	{
		int i;
		
		GameObject[] newad = GameObject.FindGameObjectsWithTag ("newad");
		
		for (i=0; i<newad.Length; i++) {


			if (newad [i] != null ) {

				Destroy (newad [i]);
                
			}

		}
		
		
		mygeneratedad = Instantiate (myadv, new Vector3 (0, 0, 0), Quaternion.identity)as GameObject;
		mygeneratedad.tag = "newad";
		
		
	}

    IEnumerator DestroyDolphin() {
        yield return new WaitForSeconds(.6f);
        Destroy(HittedObj);
        GameObject.Find("SpawnDolphinpoints").GetComponent<DolphinSpawn>().enabled = true;

    }//end of dolphin


    private void RayCrossHair() {   // a ray is created at the location where the children arrows spawn and when there is a hit there then the bow animation moved with the hit location

        if (BowNumber == 1) SpawnpointForRayCastGun = SpawnPoint1;
        else if (BowNumber == 2) SpawnpointForRayCastGun = SpawnPoint2;
        else if (BowNumber == 3) SpawnpointForRayCastGun = SpawnPoint3;
        else if (BowNumber == 4) SpawnpointForRayCastGun = Camera.main.gameObject;
        else if (BowNumber == 5) SpawnpointForRayCastGun = Camera.main.gameObject;

    }
   
}// end of class

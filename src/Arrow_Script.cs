/*
 * Drives one fired arrow: it keeps the arrow pointing along its flight and, on a collision,
 * branches on the other object's tag to add score, freeze or hide the target, and set static flags
 * that other scripts read (BackGroundSound reads Elhit and Dhit). The object that was hit is kept
 * in HittedObj and removed by a delayed coroutine, and SelfDestruct waits until that reference is
 * gone before it destroys the arrow. Duck kills use Score_Manager.LevelScore bands (600, 1200,
 * 2000) to move DuckSpawnnerManger.Indicator_Lup and the DuckPatrol.DuckI kill count. Stag hits
 * add to the PlayerPrefs "intcount" counter, which checkforlevelcomp compares with a target for
 * each level.
 */
using System.Collections;
using UnityEngine;

public class Arrow_Script : MonoBehaviour
{
    public GameObject BirdsEffect;
    public GameObject DearHurtEffect;
    public ScoreFlashFollow3D sc;
    public GameObject HittedObj;
    /// <summary>
    /// Transform of the duck that was hit, kept so KillDuck can spawn the dead-duck prefab at that
    /// pose after its delay; it must be read before HittedObj is destroyed.
    /// </summary>
    private Transform DuckKilledPositionRotation;
    /// <summary>
    /// Prefabs that replace Duck_1, Duck_2 and Duck_3 clones; KillDuck picks one by the name of
    /// HittedObj.
    /// </summary>
    public GameObject Duck1Prefab;
    public GameObject Duck2Prefab;
    public GameObject Duck3Prefab;
    private int Ehit;
    private bool DestroyDown;
    /// <summary>
    /// These static flags are shared by every arrow, and Start on each new arrow clears all three.
    /// </summary>
    public static bool StagHit;
    public static bool Elhit;
    public static bool Dhit;
    /// <summary>
    /// Copy of the persisted "intcount" value, refreshed when a stag is hit.
    /// </summary>
    public int intcount;

    private void Start()
    {
        StagHit = false;
        Elhit = false;
        Dhit = false;
        Ehit = 0;
        // Starts the lifetime timer at once, so an arrow that hits nothing is still removed after
        // two seconds.
        StartCoroutine(SelfDestruct());
    }

    private void Update()
    {
        // Aims the forward axis at a point one velocity step ahead, so the arrow tilts to follow
        // its arc each frame.
        transform.LookAt(transform.position + gameObject.GetComponent<Rigidbody>().velocity);
    }

    private void OnCollisionEnter(Collision col)
    {
        // The tag tests are separate ifs, but an object has only one tag, so at most one branch
        // runs for each contact.
        if (col.gameObject.tag == "Dolphin")
        {
            // The static Score is set before the popup is instantiated, so the value is already in
            // place when the new copy is created.
            ScoreFlashFollow3D.Score = 100;
            Instantiate(sc, gameObject.transform.position, Quaternion.FromToRotation(Vector3.forward, col.transform.position));
            Instantiate(BirdsEffect, col.gameObject.transform.position, col.gameObject.transform.rotation);
            Score_Manager.LevelScore += 500;
            // After the +500, any starting score of 100 or more reaches the threshold; for
            // example, 100 becomes 600 and sets Indicator_Lup to 1.
            if (Score_Manager.LevelScore >= 600)
            {
                DuckSpawnnerManger.Indicator_Lup = 1;
            }
            // The arrow snaps onto the target and is stopped and made heavy so it stays put. The
            // target is stopped, dropped under gravity with Y rotation frozen, and loses its
            // collider so it cannot be hit again.
            gameObject.transform.position = col.gameObject.transform.position;
            gameObject.GetComponent<Rigidbody>().mass = 2000f;
            gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
            col.rigidbody.velocity = new Vector3(0f, 0f, 0f);
            col.rigidbody.useGravity = true;
            col.rigidbody.constraints = RigidbodyConstraints.FreezeRotationY;
            col.rigidbody.mass = 2000f;
            col.collider.enabled = false;
            HittedObj = col.gameObject;
            // Spawning is paused while this target is removed; DestroyDolphin turns it back on.
            // GameObject.Find only finds active objects, so this line needs an active object with
            // this exact name.
            GameObject.Find("SpawnDolphinpoints").GetComponent<DolphinSpawn>().enabled = false;
            StartCoroutine(DestroyDolphin());
        }
        // An "apple" goes through the same steps as a dolphin, including the pause of the dolphin
        // spawner.
        if (col.gameObject.tag == "apple")
        {
            ScoreFlashFollow3D.Score = 100;
            Instantiate(sc, gameObject.transform.position, Quaternion.FromToRotation(Vector3.forward, col.transform.position));
            Instantiate(BirdsEffect, col.gameObject.transform.position, col.gameObject.transform.rotation);
            Score_Manager.LevelScore += 500;
            if (Score_Manager.LevelScore >= 600)
            {
                DuckSpawnnerManger.Indicator_Lup = 1;
            }
            gameObject.transform.position = col.gameObject.transform.position;
            gameObject.GetComponent<Rigidbody>().mass = 2000f;
            gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
            col.rigidbody.velocity = new Vector3(0f, 0f, 0f);
            col.rigidbody.useGravity = true;
            col.rigidbody.constraints = RigidbodyConstraints.FreezeRotationY;
            col.rigidbody.mass = 2000f;
            col.collider.enabled = false;
            HittedObj = col.gameObject;
            GameObject.Find("SpawnDolphinpoints").GetComponent<DolphinSpawn>().enabled = false;
            StartCoroutine(DestroyDolphin());
        }
        if (col.gameObject.tag == "Duck")
        {
            Dhit = true;
            DuckKilledPositionRotation = col.transform;
            ScoreFlashFollow3D.Score = 100;
            Instantiate(sc, col.gameObject.transform.position, Quaternion.FromToRotation(Vector3.forward, col.transform.position));
            Instantiate(BirdsEffect, col.gameObject.transform.position, col.gameObject.transform.rotation);
            // A duck adds 100. In each band, the first kill raises Indicator_Lup to that band's
            // level, and later kills count up DuckI. Below 600 nothing changes here. Example: 1100
            // becomes 1200 while Indicator_Lup is 1, so SpawnOnArrowKill is set and the indicator
            // becomes 2.
            Score_Manager.LevelScore += 100;
            if (Score_Manager.LevelScore >= 600 && Score_Manager.LevelScore < 1200)
            {
                if (DuckSpawnnerManger.Indicator_Lup == 0)
                {
                    DuckSpawnnerManger.Indicator_Lup = 1;
                }
                else
                {
                    DuckPatrol.DuckI++;
                }
            }
            else if (Score_Manager.LevelScore >= 1200 && Score_Manager.LevelScore < 2000)
            {
                if (DuckSpawnnerManger.Indicator_Lup == 0 || DuckSpawnnerManger.Indicator_Lup == 1)
                {
                    MenuScript.SpawnOnArrowKill = true;
                    DuckSpawnnerManger.Indicator_Lup = 2;
                }
                else
                {
                    DuckPatrol.DuckI++;
                    MenuScript.SpawnOnArrowKill = true;
                    DuckSpawnnerManger.Duckhit = true;
                }
            }
            else if (Score_Manager.LevelScore >= 2000)
            {
                // Unlike the 1200 band, reaching 2000 sets the indicator to 3 without setting
                // SpawnOnArrowKill.
                if (DuckSpawnnerManger.Indicator_Lup == 0 || DuckSpawnnerManger.Indicator_Lup == 1 || DuckSpawnnerManger.Indicator_Lup == 2)
                {
                    DuckSpawnnerManger.Indicator_Lup = 3;
                }
                else
                {
                    DuckPatrol.DuckI++;
                    DuckSpawnnerManger.Duckhit = true;
                }
            }
            gameObject.transform.position = col.gameObject.transform.position;
            gameObject.GetComponent<Rigidbody>().mass = 2000f;
            gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
            // The patrol is stopped and disabled so it stops driving the duck. The duck is then
            // turned 90 degrees about X, keeping the arrow's Z angle.
            col.gameObject.GetComponent<DuckPatrol>().Speed = 0f;
            col.gameObject.GetComponent<DuckPatrol>().enabled = false;
            col.rigidbody.velocity = new Vector3(0f, 0f, 0f);
            col.rigidbody.useGravity = true;
            col.rigidbody.constraints = RigidbodyConstraints.FreezeRotationY;
            col.gameObject.transform.rotation = Quaternion.Euler(90f, 270f, gameObject.transform.rotation.eulerAngles.z);
            col.rigidbody.mass = 5000f;
            col.collider.enabled = false;
            // The parent is stored because the collider sits on a child. KillDuck destroys the
            // whole parent and compares the parent's name.
            HittedObj = col.transform.parent.gameObject;
            StartCoroutine(KillDuck());
        }
        if (col.gameObject.tag == "Stag")
        {
            // Removing the arrow's box collider stops it from registering any more hits.
            Destroy(transform.GetComponent<BoxCollider>());
            // A read, increment and write of the persisted counter; PlayerPrefs.GetInt gives 0
            // when the key is missing, so the first stag makes it 1.
            intcount = PlayerPrefs.GetInt("intcount");
            intcount = intcount + 1;
            PlayerPrefs.SetInt("intcount", intcount);
            Score_Manager.LevelScore += 500;
            gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
            col.collider.enabled = false;
            TowardsPlayer.Staghit = true;
            col.gameObject.GetComponent<MeshRenderer>().enabled = false;
            col.gameObject.GetComponent<BreakScript>().Blast();
            // This runs after the counter is saved, so the check includes this hit.
            checkforlevelcomp();
        }
        if (col.gameObject.tag == "boss")
        {
            Instantiate(DearHurtEffect, col.gameObject.transform.position, col.gameObject.transform.rotation);
            // The target's mesh is hidden if it is on this object; otherwise its whole root
            // hierarchy is deactivated. Either way the level is then marked failed.
            if (col.gameObject.GetComponent<MeshRenderer>())
            {
                col.gameObject.GetComponent<MeshRenderer>().enabled = false;
            }
            else
            {
                col.transform.root.gameObject.SetActive(false);
            }
            checkforlevelfail();
            Destroy(transform.GetComponent<BoxCollider>());
        }
        if (col.gameObject.tag == "Elephant")
        {
            Elhit = true;
            // ElehitNumber counts elephant hits across all arrows. Hits one to three only play the
            // effect and destroy the arrow, and the return skips the scoring. From the fourth hit
            // on, 500 is added; for example, a count of 3 becomes 4 and goes to the scoring path.
            TowardsPlayer.ElehitNumber++;
            if (TowardsPlayer.ElehitNumber <= 3)
            {
                TowardsPlayer.Elehit = true;
                Instantiate(DearHurtEffect, col.gameObject.transform.position, col.gameObject.transform.rotation);
                Destroy(gameObject);
                return;
            }
            ScoreFlashFollow3D.Score = 500;
            // The popup and effect are raised 2 units above the elephant's position.
            Vector3 position = new Vector3(col.gameObject.transform.position.x, col.gameObject.transform.position.y + 2f, col.gameObject.transform.position.z);
            Instantiate(sc, position, Quaternion.FromToRotation(Vector3.forward, col.transform.position));
            Instantiate(DearHurtEffect, position, col.gameObject.transform.rotation);
            Score_Manager.LevelScore += 500;
            gameObject.GetComponent<Rigidbody>().velocity = new Vector3(0f, 0f, 0f);
            col.collider.enabled = false;
            TowardsPlayer.Elehit = true;
        }
    }

    private IEnumerator KillDuck()
    {
        // The short delay lets the frozen duck drop before it is swapped. If HittedObj has been
        // destroyed in the meantime, Unity's null check fails and nothing happens.
        yield return new WaitForSeconds(0.1f);
        if (HittedObj)
        {
            // The live-duck count goes down once for each kill that reaches this point.
            DuckPatrol.DuckSpawned--;
            // The names match Instantiate's "(Clone)" suffix. Any other name spawns no dead duck,
            // but the duck is still destroyed.
            if (HittedObj.name == "Duck_1(Clone)")
            {
                GameObject deadDuck = Instantiate(Duck1Prefab, DuckKilledPositionRotation.transform.position, DuckKilledPositionRotation.transform.rotation) as GameObject;
                deadDuck.GetComponent<SelfDestroyBired>().enabled = true;
            }
            else if (HittedObj.name == "Duck_2(Clone)")
            {
                GameObject deadDuck = Instantiate(Duck2Prefab, DuckKilledPositionRotation.transform.position, DuckKilledPositionRotation.transform.rotation) as GameObject;
                deadDuck.GetComponent<SelfDestroyBired>().enabled = true;
            }
            else if (HittedObj.name == "Duck_3(Clone)")
            {
                GameObject deadDuck = Instantiate(Duck3Prefab, DuckKilledPositionRotation.transform.position, DuckKilledPositionRotation.transform.rotation) as GameObject;
                deadDuck.GetComponent<SelfDestroyBired>().enabled = true;
            }
            Destroy(HittedObj);
            // First pass: it uses up the SpawnOnArrowKill flag set in OnCollisionEnter, setting
            // the indicator to the current band and raising Duckhit.
            if (Score_Manager.LevelScore >= 600 && Score_Manager.LevelScore < 1200)
            {
                if (MenuScript.SpawnOnArrowKill)
                {
                    DuckSpawnnerManger.Indicator_Lup = 1;
                    DuckSpawnnerManger.Duckhit = true;
                    MenuScript.SpawnOnArrowKill = false;
                }
            }
            else if (Score_Manager.LevelScore >= 1200 && Score_Manager.LevelScore < 2000)
            {
                if (MenuScript.SpawnOnArrowKill)
                {
                    DuckSpawnnerManger.Indicator_Lup = 2;
                    DuckSpawnnerManger.Duckhit = true;
                    MenuScript.SpawnOnArrowKill = false;
                }
            }
            else if (Score_Manager.LevelScore >= 2000 && MenuScript.SpawnOnArrowKill)
            {
                DuckSpawnnerManger.Indicator_Lup = 3;
                DuckSpawnnerManger.Duckhit = true;
                MenuScript.SpawnOnArrowKill = false;
            }
            // Second pass: each time DuckI reaches 2 within a band, a spawn is triggered and the
            // count resets. For example, at 700 the second extra kill sets Duckhit and DuckI
            // becomes 0. Below 600 the else branch raises Duckhit on every kill.
            if (Score_Manager.LevelScore >= 600 && Score_Manager.LevelScore < 1200)
            {
                if (DuckPatrol.DuckI == 2)
                {
                    DuckSpawnnerManger.Indicator_Lup = 1;
                    DuckSpawnnerManger.Duckhit = true;
                    DuckPatrol.DuckI = 0;
                }
            }
            else if (Score_Manager.LevelScore >= 1200 && Score_Manager.LevelScore < 2000)
            {
                if (DuckPatrol.DuckI == 2)
                {
                    DuckSpawnnerManger.Indicator_Lup = 2;
                    DuckSpawnnerManger.Duckhit = true;
                    DuckPatrol.DuckI = 0;
                }
            }
            else if (Score_Manager.LevelScore >= 2000)
            {
                if (DuckPatrol.DuckI == 2)
                {
                    DuckSpawnnerManger.Indicator_Lup = 3;
                    DuckSpawnnerManger.Duckhit = true;
                    DuckPatrol.DuckI = 0;
                }
            }
            else
            {
                DuckSpawnnerManger.Duckhit = true;
            }
        }
    }

    private IEnumerator DestroyDolphin()
    {
        // Waits 0.2 s, removes the target, then re-enables the dolphin spawner that
        // OnCollisionEnter paused.
        yield return new WaitForSeconds(0.2f);
        Destroy(HittedObj);
        GameObject.Find("SpawnDolphinpoints").GetComponent<DolphinSpawn>().enabled = true;
    }

    private IEnumerator SelfDestruct()
    {
        // The arrow lives at least two seconds. After that it polls each frame until HittedObj is
        // destroyed or was never set, and only then destroys itself.
        yield return new WaitForSeconds(2f);
        while (HittedObj) yield return null;
        Destroy(gameObject);
    }

    private void checkforlevelcomp()
    {
        // Level 1 uses the in-memory count that was just saved; the other levels re-read it, which
        // gives the same value. Targets are: level 1→1, 2→1, 3→3, 4→7, 5→3, 6→10, 7 to 10→4. The
        // match is exact, so a count past the target never completes. The level number is kept in
        // num, so only one branch can run. Level 10 wraps back to 1.
        int num = PlayerPrefs.GetInt("selectedlevel");
        if (num == 1 && intcount == 1)
        {
            PlayerPrefs.SetInt("selectedlevel", num + 1);
            callcomp();
        }
        if (num == 2)
        {
            intcount = PlayerPrefs.GetInt("intcount");
            if (intcount == 1)
            {
                PlayerPrefs.SetInt("selectedlevel", num + 1);
                callcomp();
            }
        }
        if (num == 3)
        {
            intcount = PlayerPrefs.GetInt("intcount");
            if (intcount == 3)
            {
                PlayerPrefs.SetInt("selectedlevel", num + 1);
                callcomp();
            }
        }
        if (num == 4)
        {
            intcount = PlayerPrefs.GetInt("intcount");
            if (intcount == 7)
            {
                PlayerPrefs.SetInt("selectedlevel", num + 1);
                callcomp();
            }
        }
        if (num == 5)
        {
            intcount = PlayerPrefs.GetInt("intcount");
            if (intcount == 3)
            {
                PlayerPrefs.SetInt("selectedlevel", num + 1);
                callcomp();
            }
        }
        if (num == 6)
        {
            intcount = PlayerPrefs.GetInt("intcount");
            if (intcount == 10)
            {
                PlayerPrefs.SetInt("selectedlevel", num + 1);
                callcomp();
            }
        }
        if (num == 7)
        {
            intcount = PlayerPrefs.GetInt("intcount");
            if (intcount == 4)
            {
                PlayerPrefs.SetInt("selectedlevel", num + 1);
                callcomp();
            }
        }
        if (num == 8)
        {
            intcount = PlayerPrefs.GetInt("intcount");
            if (intcount == 4)
            {
                PlayerPrefs.SetInt("selectedlevel", num + 1);
                callcomp();
            }
        }
        if (num == 9)
        {
            intcount = PlayerPrefs.GetInt("intcount");
            if (intcount == 4)
            {
                PlayerPrefs.SetInt("selectedlevel", num + 1);
                callcomp();
            }
        }
        if (num == 10)
        {
            intcount = PlayerPrefs.GetInt("intcount");
            if (intcount == 4)
            {
                PlayerPrefs.SetInt("selectedlevel", 1);
                callcomp();
            }
        }
    }

    private void callcomp()
    {
        // Raises the completion flag on the MenuScript that sits on the object with this name.
        GameObject.Find("EasyTouchControlsCanvas").GetComponent<MenuScript>().iscompleted = true;
    }

    private void checkforlevelfail()
    {
        GameObject.Find("EasyTouchControlsCanvas").GetComponent<MenuScript>().isgameover = true;
    }
}

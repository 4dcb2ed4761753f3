// Stand-in for ScoreFlash (ScoreFlashFollow3D): a flash of the points scored, shown where it is made.
using UnityEngine;

public class ScoreFlashFollow3D : MonoBehaviour
{
    public static int Score;

    void Start()
    {
        print("+" + Score + " at " + transform.position);
        Destroy(gameObject, 1f);
    }
}

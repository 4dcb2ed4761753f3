// Stand-in for EasyTouch Controls (ETCButton, ETCTouchPad): the on-screen controls the hunt uses.
using UnityEngine;

public class ETCButton : MonoBehaviour
{
    public bool activated = true;
    public bool visible = true;
}

// The pad turns the Transform it holds by the player's drags; the example hands it drags while it is enabled.
public class ETCTouchPad : MonoBehaviour
{
    public Transform turned;

    public void Drag(float right, float up)
    {
        Vector3 e = turned.rotation.eulerAngles;
        turned.rotation = Quaternion.Euler(e.x - up, e.y + right, e.z);
    }
}

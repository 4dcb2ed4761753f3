// Stand-in for EasyTouch Controls (ETCButton, ETCTouchPad): the on-screen controls the hunt uses.
using UnityEngine;

public class ETCButton : MonoBehaviour
{
    public bool activated = true;
    public bool visible = true;
}

// The pad turns the Transform it holds by the player's drags while it is enabled.
public class ETCTouchPad : MonoBehaviour
{
    public Transform turned;

    public void Drag(float right, float up)
    {
        if (!enabled || !turned) return;
        Vector3 e = turned.rotation.eulerAngles;
        turned.rotation = Quaternion.Euler(e.x - up, e.y + right, e.z);
    }
}

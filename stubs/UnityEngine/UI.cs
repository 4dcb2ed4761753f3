// Stand-in for the Unity engine's UI package (UnityEngine.UI): texts and images, as plain state.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text = "";
    }

    public class Image : MonoBehaviour { }
}

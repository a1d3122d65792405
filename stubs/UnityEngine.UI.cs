// Stand-in for the Unity engine's UI components (namespace UnityEngine.UI): plain values, nothing drawn.
namespace UnityEngine.UI
{
    public class Image : MonoBehaviour
    {
        public Color color { get; set; } = new Color(1, 1, 1, 1);
    }

    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }
}

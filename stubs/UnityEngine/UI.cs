// A stand-in for the Unity engine's UI components, written from what this game's scripts call.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Image : Graphic
    {
    }

    public class RawImage : Graphic
    {
    }

    public class Button : MonoBehaviour
    {
        public bool interactable { get; set; } = true;
    }

    public class Slider : MonoBehaviour
    {
        public float value { get; set; }
    }
}

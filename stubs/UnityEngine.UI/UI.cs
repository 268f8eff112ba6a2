// Plain stand-in for the engine's UI components: they hold what the scripts set; nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
    }

    public class Scrollbar : Behaviour
    {
        public float value;
    }
}

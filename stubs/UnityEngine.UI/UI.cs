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
        float valor;

        /// <summary>Kept between 0 and 1, as the engine's scrollbar keeps it.</summary>
        public float value { get { return valor; } set { valor = System.Math.Clamp(value, 0f, 1f); } }
    }
}

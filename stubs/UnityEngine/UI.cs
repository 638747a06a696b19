// Stands in for Unity's UI (UnityEngine.UI): texts, images, buttons and sliders, without drawing.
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

    public class Button : Behaviour
    {
    }

    public class Slider : Behaviour
    {
        public float minValue = 0, maxValue = 1;
        float current;

        public float value
        {
            get { return current; }
            set { current = Mathf.Clamp(value, minValue, maxValue); }
        }
    }
}

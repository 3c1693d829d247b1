// Stand-in for UnityEngine.UI's Text, Image, RawImage and Slider: holders of what they would show.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float fill = 1;
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
    }

    public class RawImage : Behaviour
    {
        public Texture texture;
        public bool raycastTarget = true;
    }

    public class Slider : Behaviour
    {
    }
}

/*
 * Stand-in for Unity's UI components (UnityEngine.UI) that src/ uses: Image, Text, Button and
 * Scrollbar, with the fields that src/ reads and writes. Nothing is drawn.
 */
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float fill = 1f;
        public Sprite sprite;
        public Color color = Color.white;

        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
    }

    public class Text : Behaviour
    {
        string shown = "";
        public Color color = Color.black;

        /// <summary>As in Unity, null is kept as the empty string.</summary>
        public string text { get { return shown; } set { shown = value ?? ""; } }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Scrollbar : Behaviour
    {
        public float value;
        public bool interactable = true;
    }
}

// Stand-in for Unity's UI components (UnityEngine.UI): the text and colour the scripts set.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; } = "";
        public int fontSize { get; set; }
    }

    public class Image : Behaviour
    {
        public Color color { get; set; } = new Color(1f, 1f, 1f);
    }
}

// Stand-in of the Unity engine (not Unity itself): the UI pieces the scripts touch, with no drawing,
// and the two namespaces that the scripts only name in using lines.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public struct ColorBlock
    {
        public Color normalColor, highlightedColor;
    }

    public class Button : Behaviour
    {
        public ColorBlock colors = new ColorBlock { normalColor = new Color(1, 1, 1, 1), highlightedColor = new Color(1, 1, 1, 1) };
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
    }
}

// Stand-in for the Unity engine: the UI components the game's scripts use.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Button : Component
    {
    }
}

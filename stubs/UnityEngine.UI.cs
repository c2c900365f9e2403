// Stands in for the Unity engine: a UI text, with no drawing.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text = "";
}

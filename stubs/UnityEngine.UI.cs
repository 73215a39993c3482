// Stand-in for Unity UI: a text that holds its string and draws nothing.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}

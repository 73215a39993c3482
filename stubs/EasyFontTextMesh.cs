// Stand-in for the EasyFontTextMesh asset: it holds the text and its size, and draws nothing.
using UnityEngine;

public class EasyFontTextMesh : Component
{
    public string text;
    public int Size;
}

// Stand-in for UnityEngine.UI.Text: a label on screen; the host reads what it says.
namespace UnityEngine.UI;

public class Text : Behaviour
{
    public string text = "";
    public int fontSize = 14;
}

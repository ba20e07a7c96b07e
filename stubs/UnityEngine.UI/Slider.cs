// Stand-in for UnityEngine.UI.Slider: a bar's value.
namespace UnityEngine.UI;

public class Slider : Behaviour
{
    public float value;
}

// Stand-in for UnityEngine.UI.Button: whether it takes taps; the host calls a tapped button's handler.
namespace UnityEngine.UI;

public class Button : Behaviour
{
    public bool interactable = true;

    public bool IsInteractable() => interactable && enabled;
}

// Stand-in for UnityEngine.CanvasGroup: the alpha of a group of UI, kept between 0 and 1 as the engine does.
namespace UnityEngine;

public class CanvasGroup : Behaviour
{
    float value = 1;

    public float alpha
    {
        get => value;
        set => this.value = Mathf.Clamp01(value);
    }
}

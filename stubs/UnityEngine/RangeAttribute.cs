// Stand-in for UnityEngine.RangeAttribute: the inspector's slider limits.
namespace UnityEngine;

public class RangeAttribute : System.Attribute
{
    public RangeAttribute(float min, float max)
    {
    }
}

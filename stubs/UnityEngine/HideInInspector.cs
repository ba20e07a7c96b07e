// Stand-in for UnityEngine.HideInInspector: keeps a field out of the inspector.
namespace UnityEngine;

public class HideInInspector : System.Attribute
{
}

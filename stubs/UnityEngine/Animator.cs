// Stand-in for UnityEngine.Animator: no animation here, only whether it is enabled.
namespace UnityEngine;

public class Animator : Behaviour
{
}

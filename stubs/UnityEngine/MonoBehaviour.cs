// Stand-in for UnityEngine.MonoBehaviour: the base of the game's scripts, run by Frame.
using System.Collections;

namespace UnityEngine;

public class MonoBehaviour : Behaviour
{
    internal bool started;

    // runs the routine to its first yield now, then on each frame it waits for
    public Coroutine StartCoroutine(IEnumerator routine)
    {
        var coroutine = new Coroutine(this, routine);
        Frame.coroutines.Add(coroutine);
        coroutine.Resume();
        return coroutine;
    }
}

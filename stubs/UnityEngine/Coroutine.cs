// Stand-in for UnityEngine.Coroutine: a routine the engine resumes frame by frame.
using System.Collections;

namespace UnityEngine;

public class Coroutine
{
    readonly MonoBehaviour owner;
    readonly IEnumerator routine;
    float resumeAt;
    int resumedIn = -1;

    internal Coroutine(MonoBehaviour owner, IEnumerator routine)
    {
        this.owner = owner;
        this.routine = routine;
    }

    internal void Resume()
    {
        // an inactive or destroyed owner stops its coroutines
        if (!owner || !owner.gameObject.activeInHierarchy)
        {
            Frame.coroutines.Remove(this);
            return;
        }
        // null waits for the next frame, WaitForSeconds for scaled time
        if (resumedIn == Frame.count || Time.time < resumeAt) return;
        resumedIn = Frame.count;
        if (!routine.MoveNext())
        {
            Frame.coroutines.Remove(this);
            return;
        }
        resumeAt = routine.Current is WaitForSeconds wait ? Time.time + wait.seconds : 0;
    }
}

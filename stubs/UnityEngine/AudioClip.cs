// Stand-in for UnityEngine.AudioClip: a sound's data; the game's clips are blank placeholders here.
namespace UnityEngine;

public class AudioClip : Object
{
}

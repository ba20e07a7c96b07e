// Stand-in for UnityEngine.AudioSource: there is no sound device, so Play and Stop are printed and set isPlaying.
namespace UnityEngine;

public class AudioSource : Behaviour
{
    public AudioClip clip;
    public float volume = 1;
    public float pitch = 1;
    public bool loop;
    public bool playOnAwake = true;
    public bool isPlaying { get; private set; }

    public void Play()
    {
        isPlaying = true;
        Debug.Log("[sound] " + clip.name + " plays");
    }

    public void Stop()
    {
        isPlaying = false;
        Debug.Log("[sound] " + clip.name + " stops");
    }
}

using UnityEngine;

//plays and stops the game's sounds by name
public class audioManager : MonoBehaviour
{
    public sound[] sounds;

    void Awake()
    {
        //gives each sound its own audio source
        foreach (sound s in sounds)
        {
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;
            s.source.volume = s.volume;
            s.source.pitch = s.pitch;
            s.source.loop = s.loop;
            s.source.playOnAwake = s.playOnAwake;
        }
    }

    public void play(string name)
    {
        System.Array.Find(sounds, s => s.name == name).source.Play();
    }

    public void stop(string name)
    {
        System.Array.Find(sounds, s => s.name == name).source.Stop();
    }
}

using UnityEngine;

//sound class for audio manager and its components

[System.Serializable]
public class sound 
{
        public string name;
        public AudioClip clip;
        [Range(0f, 1f)]
        public float volume;
        /// <summary>
        /// Ranges only constrain the Inspector sliders; code can still assign values outside them.
        /// </summary>
        [Range (0f,3f)]
        public float pitch;
        public bool loop;
        public bool playOnAwake;

        [HideInInspector]
        public AudioSource source;
    }

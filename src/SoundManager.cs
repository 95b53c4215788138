using UnityEngine;

// No audio device here: sounds are logged.
public static class SoundManager
{
    public static void Play(string sound, bool loop = false)
    {
        Debug.Log("Sound " + sound);
    }

    public static void PlayBG(string music, float volume)
    {
        Debug.Log("BGM " + music);
    }
}

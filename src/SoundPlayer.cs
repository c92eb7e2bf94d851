using UnityEngine;

/// <summary>
/// Plays looping sounds on one source and single sounds on another, so a single sound outlasts a stopped loop.
/// </summary>
public class SoundPlayer : MonoBehaviour {

    public static SoundPlayer Instance;

    public AudioSource loopSource;
    public AudioSource soundSource;

    void Awake () {
        Instance = this;
    }

    public void PlayLoopSound (AudioClip clip) {
        loopSource.clip = clip;
        loopSource.loop = true;
        loopSource.Play();
    }

    public void StopLoopSound () {
        loopSource.Stop();
    }

    public void PlaySound (AudioClip clip) {
        soundSource.clip = clip;
        soundSource.Play();
    }
}

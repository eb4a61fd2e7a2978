using UnityEngine;

/// <summary>
/// Plays the music of an area: StartMusic picks a random clip of its list and keeps the music
/// going, a new random clip whenever one ends; StopMusic stops it.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class RandomMusic : MonoBehaviour
{
    public AudioClip[] Music;

    private bool playing;

    public void StartMusic()
    {
        playing = true;
        PlayRandomClip();
    }

    public void StopMusic()
    {
        playing = false;
        GetComponent<AudioSource>().Stop();
    }

    void Update()
    {
        if (playing && !GetComponent<AudioSource>().isPlaying)
        {
            PlayRandomClip();
        }
    }

    void PlayRandomClip()
    {
        AudioSource source = GetComponent<AudioSource>();
        source.clip = Music[Random.Range(0, Music.Length)];
        source.Play();
    }
}

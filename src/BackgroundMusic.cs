using UnityEngine;

public class BackgroundMusic : MonoBehaviour
{
    public AudioSource audioSource; // Assign this in the Inspector

    // Function to play audio
    public void Play(AudioClip clip)
    {
        // Without an AudioSource, Play and Stop do nothing and raise no error.
        if (audioSource != null)
        {
            // Assigning the clip before Play replaces whatever track was playing.
            audioSource.clip = clip; // Set the audio clip
            audioSource.Play(); // Play the audio
        }
    }

    // Function to stop audio
    public void Stop()
    {
        if (audioSource != null)
        {
            audioSource.Stop(); // Stop the audio
        }
    }
}

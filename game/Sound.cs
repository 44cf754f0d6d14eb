using System;
using UnityEngine;

/// <summary>
/// An engine sound of VehicleController: its clip, which Apply puts on the vehicle's AudioSource.
/// </summary>
[Serializable]
public class Sound
{
    public AudioClip clip;

    /// <summary>
    /// Loops this clip on the source, starting it only when the source held another clip, and
    /// sets the pitch back to 1.
    /// </summary>
    public void Apply(AudioSource source)
    {
        source.loop = true;
        if (source.clip != clip)
        {
            source.clip = clip;
            source.Play();
        }
        source.pitch = 1;
    }

    public void setPitch(float pitch, AudioSource source)
    {
        source.pitch = pitch;
    }
}

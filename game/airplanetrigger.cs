using System;
using UnityEngine;

/// <summary>
/// This script is just checking for the trigger and animate the animations.
/// </summary>
[Serializable]
public class airplanetrigger : MonoBehaviour
{
    public AnimationClip wheels;
    public GameObject Ground;
    public int level;
    /// <summary>
    /// Called when on trigger
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        // Only the tagged player starts the animation. Other colliders in the zone are ignored.
        if (other.collider.tag == "Player")
        {
            // Needs an Animation component on this object. wheels replaces its current clip each
            // time.
            animation.clip = wheels; // take the initial animation clip
            animation.Play(); // play it
        }
    }
}

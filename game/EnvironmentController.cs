using System;
using UnityScript.Lang;
using UnityEngine;

/// <summary>
/// Found by name "EnvironmentController": hands AI cars their way paths, and gives every wheel its
/// skid marks, smoke and skid sound, and every vehicle its crash and scrape sounds.
/// </summary>
[Serializable]
public class EnvironmentController : MonoBehaviour
{
    public float wayPointRadius = 10; //How near an AI car must come to reach a waypoint
    public float minSlip = 0.5f; //Slip below this leaves no marks, smoke or sound
    public ParticleEmitter smoke;
    public AudioClip skidSound;
    public AudioClip crashSound;
    public AudioClip scrapeSound;

    /// <summary>
    /// Picks one of the scene's Waypaths at random and returns its waypoint nearest t. A path with
    /// no waypoints yet is first filled with those of its children, linked into a loop.
    /// </summary>
    public Waypoint getNewWayPath(Transform t)
    {
        UnityEngine.Object[] paths = FindObjectsOfType(typeof(Waypath));
        Waypath path = paths[UnityEngine.Random.Range(0, paths.Length)] as Waypath;

        int i;
        if (path.waypoints == null || path.waypoints.length == 0)
        {
            path.waypoints = new UnityScript.Lang.Array();
            Component[] children = path.GetComponentsInChildren(typeof(Waypoint));
            for (i = 0; i < children.Length; i++)
                path.waypoints.Add(children[i]);
            for (i = 0; i < children.Length; i++)
            {
                Waypoint waypoint = children[i] as Waypoint;
                waypoint.next = children[(i + 1) % children.Length] as Waypoint;
                waypoint.last = children[(i + children.Length - 1) % children.Length] as Waypoint;
                waypoint.start = children[0] as Waypoint;
            }
        }

        Waypoint nearest = null;
        for (i = 0; i < path.waypoints.length; i++)
        {
            Waypoint waypoint = path.waypoints[i] as Waypoint;
            if (!nearest || Vector3.Distance(t.position, waypoint.transform.position) < Vector3.Distance(t.position, nearest.transform.position))
                nearest = waypoint;
        }
        return nearest;
    }

    public Transform createSkidObject(string name, float width, Texture2D texture)
    {
        GameObject skidObject = new GameObject(name);
        skidObject.AddComponent(typeof(MeshFilter));
        skidObject.AddComponent(typeof(MeshRenderer));
        Skidmarks skidmarks = skidObject.AddComponent(typeof(Skidmarks)) as Skidmarks;
        skidmarks.markWidth = width;
        skidmarks.texture = texture;
        return skidObject.transform;
    }

    /// <summary>
    /// Returns the index to pass back as lastIndex, or -1 when the slip is too small and the strip
    /// breaks.
    /// </summary>
    public int AddSkidMark(Transform skidObject, float forwardSlip, float sideSlip, float brakeSlip, string tag, Vector3 point, Vector3 normal, int lastIndex)
    {
        float slip = getSlip(forwardSlip, sideSlip, brakeSlip);
        if (slip < minSlip)
            return -1;
        return (skidObject.GetComponent(typeof(Skidmarks)) as Skidmarks).AddSkidMark(point, normal, slip, lastIndex);
    }

    public bool doSmoke(Vector3 point, float forwardSlip, float sideSlip, float brakeSlip, Vector3 velocity, string tag)
    {
        if (getSlip(forwardSlip, sideSlip, brakeSlip) < minSlip || !smoke)
            return false;
        smoke.Emit(point, velocity, 1, 1, new Color(1, 1, 1, 1));
        return true;
    }

    public bool doSkidSound(Vector3 point, float forwardSlip, float sideSlip, float brakeSlip, string tag)
    {
        float slip = getSlip(forwardSlip, sideSlip, brakeSlip);
        if (slip < minSlip || !skidSound)
            return false;
        AudioSource.PlayClipAtPoint(skidSound, point, Mathf.Min(slip, 1));
        return true;
    }

    public void doCrashSound(Vector3 point, Vector3 relativeVelocity, string tag)
    {
        playHit(crashSound, point, relativeVelocity);
    }

    public void doScrape(Vector3 point, Vector3 relativeVelocity, string tag)
    {
        playHit(scrapeSound, point, relativeVelocity);
    }

    //Louder with the speed of the hit, full at 20
    private void playHit(AudioClip clip, Vector3 point, Vector3 relativeVelocity)
    {
        if (clip)
            AudioSource.PlayClipAtPoint(clip, point, Mathf.Min(relativeVelocity.magnitude / 20, 1));
    }

    private float getSlip(float forwardSlip, float sideSlip, float brakeSlip)
    {
        return Mathf.Max(forwardSlip, Mathf.Max(sideSlip, brakeSlip));
    }
}

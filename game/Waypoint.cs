using System;
using UnityEngine;

/// <summary>
/// One point of a Waypath: the following and the previous point of its path, and its path's first
/// one. EnvironmentController links them.
/// </summary>
[Serializable]
public class Waypoint : MonoBehaviour
{
    public Waypoint next;
    public Waypoint last;
    public Waypoint start;
}

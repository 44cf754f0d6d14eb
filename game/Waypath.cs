/*
 * Exposes a public waypoint array on a component whose Update method is empty.
 */
using System;
using UnityScript.Lang;
using UnityEngine;

[Serializable]
public class Waypath : MonoBehaviour
{
    public UnityScript.Lang.Array waypoints;

    public void Update()
    {
    }
}

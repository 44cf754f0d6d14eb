using System;
using UnityEngine;

/// <summary>
/// Found by name "GameController"; debug shows the AI cars' target markers.
/// </summary>
[Serializable]
public class GameController : MonoBehaviour
{
    public bool debug = false;
}

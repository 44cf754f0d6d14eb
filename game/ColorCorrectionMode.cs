/*
 * Offers two color correction modes, Simple (0) and Advanced (1), as enum values.
 */
using UnityScript.Lang;
using UnityEngine;

public enum ColorCorrectionMode
{
    Simple = 0,
    Advanced = 1,
}

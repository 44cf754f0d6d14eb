/*
 * Lists four edge detection modes, numbered 0 to 3, using depth or depth-normals.
 */
using UnityScript.Lang;
using UnityEngine;

public enum EdgeDetectMode
{
    TriangleDepthNormals = 0,
    RobertsCrossDepthNormals = 1,
    SobelDepth = 2,
    SobelDepthThin = 3,
}

using UnityEngine;

/// <summary>
/// One slot of the Skidmarks ring: the point, its surface normal, the strip's left and right edges
/// there, the direction across it, how dark it is, and the index of the point before it (-1 when it
/// starts a strip).
/// </summary>
public class markSection
{
	public Vector3 pos;
	public Vector3 normal;
	public Vector4 tangent;
	public Vector3 posl;
	public Vector3 posr;
	public float intensity;
	public int lastIndex;
}

/*
 * Resolution values run 2 to 4, while blurriness values skip 3: 1, 2, 4.
 */
using UnityScript.Lang;
using UnityEngine;

public enum DofResolution
{
	High = 2,
	Medium = 3,
	Low = 4,
}

public enum DofBlurriness
{
	Low = 1,
	High = 2,
	VeryHigh = 4,
}

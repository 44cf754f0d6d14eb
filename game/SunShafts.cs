/*
 * Declares a three-level shaft resolution enum and a Screen or Add blend choice.
 */
using UnityScript.Lang;
using UnityEngine;

public enum SunShaftsResolution
{
	Low = 0,
	Normal = 1,
	High = 2,
}

public enum ShaftsScreenBlendMode
{
	Screen = 0,
	Add = 1,
}

/*
 * Names seven anti-aliasing modes with explicit integer values 0 through 6.
 */
using UnityScript.Lang;
using UnityEngine;

public enum AAMode
{
	FXAA2 = 0,
	FXAA3Console = 1,
	FXAA1PresetA = 2,
	FXAA1PresetB = 3,
	NFAA = 4,
	SSAA = 5,
	DLAA = 6,
}

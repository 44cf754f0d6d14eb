/*
 * Declares an auto, on or off HDR bloom setting and a two-way blend choice.
 */
using UnityScript.Lang;
using UnityEngine;

public enum HDRBloomMode
{
	Auto = 0,
	On = 1,
	Off = 2,
}

public enum BloomScreenBlendMode : int
{
	Screen = 0,
	Add = 1,
}

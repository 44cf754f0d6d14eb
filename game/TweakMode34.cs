/*
 * Two tweak modes as enum values: Basic is 0 and Complex is 1.
 */
using UnityScript.Lang;
using UnityEngine;

public enum TweakMode34
{
	Basic = 0,
	Complex = 1,
}

/*
 * Bokeh destinations combine as bits: Background 1 plus Foreground 2 gives BackgroundAndForeground
 * 3.
 */
using UnityScript.Lang;
using UnityEngine;

public enum BokehDestination
{
    Background = 1,
    Foreground = 2,
    BackgroundAndForeground = 3,
}

public enum Dof34QualitySetting
{
    OnlyBackground = 1,
    BackgroundAndForeground = 2,
}

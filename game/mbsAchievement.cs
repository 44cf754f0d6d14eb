using System;
using UnityEngine;

[Serializable]
public class mbsAchievement
{
    public string Name;
    public string Description;
    public string Requirements;
    public string GrayIcon;
    public string ColorIcon;
    public Texture LockedImg;
    public Texture UnlockedImg;
    public mbsAchievement()
    {
        // Starts every string as empty rather than null. The parse methods then get an empty
        // string, never null.
        Name = Description = Requirements = GrayIcon = ColorIcon = string.Empty;
    }
    /// <summary>
    /// Shows the inactive icon.
    /// </summary>
    public virtual string InactiveIcon()
    {
        return GrayIcon;
    }
    /// <summary>
    /// Shows the active icon.
    /// </summary>
    public virtual string ActiveIcon()
    {
        return ColorIcon;
    }
    /// <summary>
    /// Returns the name as an int value, or -1 if it is not a number
    /// </summary>
    public virtual int Namei()
    {
        // Any parse failure is caught and mapped to -1. So -1 can't be told apart from a name that
        // really parses to -1.
        try
        {
            return UnityScript.Lang.UnityBuiltins.parseInt(Name);
        }
        catch (Exception)
        {
            return -1;
        }
    }
    /// <summary>
    /// Same as Namei, but for GrayIcon. It returns -1 when parsing throws.
    /// </summary>
    public virtual int InactiveIconi()
    {
        try
        {
            return UnityScript.Lang.UnityBuiltins.parseInt(GrayIcon);
        }
        catch (Exception)
        {
            return -1;
        }
    }
    /// <summary>
    /// Same as Namei, but for ColorIcon. It returns -1 when parsing throws.
    /// </summary>
    public virtual int ActiveIconi()
    {
        try
        {
            return UnityScript.Lang.UnityBuiltins.parseInt(ColorIcon);
        }
        catch (Exception)
        {
            return -1;
        }
    }
}

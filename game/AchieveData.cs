/*
 * Holds achievement text and icon names, player and achievement ids, error details, per-field show
 * flags, a list of achievements and a display rectangle.
 */
using System;
using UnityEngine;

[Serializable]
public class AchieveData : MonoBehaviour
{
    public string aname;
    public string descr;
    public string req;
    public string icongr;
    public string iconcol;
    public string player_id;
    public string achievement_id;
    public string errorMsg;
    public int errorCode;
    public bool ShowName;
    public bool ShowDescription;
    public bool ShowReq;
    public bool ShowGrayIcon;
    public bool ShowColorIcon;
    public System.Collections.Generic.List<mbsAchievement> Achievements;
    public Rect display_area;
    public AchieveData()
    {
        // Starts with an empty list and a 500 by 400 area at 75, 100.
        Achievements = new System.Collections.Generic.List<mbsAchievement>();
        display_area = new Rect(75, 100, 500, 400);
    }
}

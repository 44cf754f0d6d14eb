/*
 * Shows a two-line level message in a titled box with a close button from the first OnGUI call,
 * and hides it once close subtracts 100 from opened.
 */
using System;
using UnityEngine;

[Serializable]
public class study20 : MonoBehaviour
{
    public float native_width;
    public float native_height;
    public int opened;
    public study20()
    {
        native_width = 1920f;
        native_height = 1080f;
        opened = 100;
    }

    public virtual void OnGUI()
    {
        float scl_x = Screen.width / native_width;
        float scl_y = Screen.height / native_height;
        // Each OnGUI pass sets GUI.matrix again, so a change of window size is picked up on the
        // next pass.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1f));
        if (opened >= 100)
        {
            GUI.Label(new Rect(900f, 600f, 2500f, 1000f), "Only for you, there is no gravity in this level.");
            GUI.Label(new Rect(900f, 620f, 2500f, 1000f), "CHAOS ! CHAOS ! CHAOS !");
            GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000f, 5000f), "Pilot");
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100f, 40f), "close"))
                opened -= 100;
        }
    }

    public virtual void Main()
    {
    }
}

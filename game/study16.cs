/*
 * Shows an intro panel of two text lines, a titled box and a close button from the start, since
 * opened begins at 100; pressing close drops it to 0, and nothing in this class raises it again.
 */
using System;
using UnityEngine;

[Serializable]
public class study16 : MonoBehaviour
{
    public float native_width;
    public float native_height;
    public int opened;
    public study16()
    {
        native_width = 1920f;
        native_height = 1080f;
        opened = 100;
    }

    public virtual void OnGUI()
    {
        float scl_x = Screen.width / native_width;
        float scl_y = Screen.height / native_height;
        // Scales the 1920x1080 layout to the real screen; a 960x540 screen gives a factor of 0.5
        // on both axes.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1f));
        if (opened >= 100)
        {
            GUI.Label(new Rect(800f, 700f, 2500f, 1000f), "Hey ! You survived the catastrophe !");
            GUI.Label(new Rect(800f, 720f, 2500f, 1000f), "Ok. Your mission is to put the track on the GREENLIGHT position.");
            GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000f, 5000f), "Pilot");
            
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100f, 40f), "close"))
                opened -= 100;
        }
    }

    public virtual void Main()
    {
    }
}

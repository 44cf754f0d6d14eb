/*
 * Shows a two-line instruction panel with a titled box and close button while opened is 100 or
 * more; the constructor sets 100, so it appears at once.
 */
using System;
using UnityEngine;

[Serializable]
public class study19 : MonoBehaviour
{
    public float native_width;
    public float native_height;
    public int opened;
    public study19()
    {
        native_width = 1920f;
        native_height = 1080f;
        opened = 100;
    }

    public virtual void OnGUI()
    {
        // Dividing the int screen size by the float native size gives a float ratio, for example
        // 2560/1920 = 1.333.
        float scl_x = Screen.width / native_width;
        float scl_y = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1f));
        if (opened >= 100)
        {
            GUI.Label(new Rect(900f, 600f, 2500f, 1000f), "It looks like doctors do not like cleaning.");
            GUI.Label(new Rect(900f, 620f, 2500f, 1000f), "Clean up and then go to the kitchen");
            GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000f, 5000f), "Pilot");
            
            // Close takes opened from 100 to 0, below the display threshold.
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100f, 40f), "close"))
                opened -= 100;
        }
    }

    public virtual void Main()
    {
    }
}

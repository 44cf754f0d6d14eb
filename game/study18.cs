/*
 * Shows a two-line message panel with a titled box and close button from the first OnGUI call, and
 * hides it once close is pressed, as no code here adds back to opened.
 */
using System;
using UnityEngine;

[Serializable]
public class study18 : MonoBehaviour
{
    public float native_width;
    public float native_height;
    public int opened;
    public study18()
    {
        native_width = 1920f;
        native_height = 1080f;
        opened = 100;
    }

    public virtual void OnGUI()
    {
        float scl_x = Screen.width / native_width;
        float scl_y = Screen.height / native_height;
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1f));
        if (opened >= 100)
        {
            GUI.Label(new Rect(900f, 600f, 2500f, 1000f), "Airplane is sinking.");
            GUI.Label(new Rect(900f, 620f, 2500f, 1000f), "Find the way to save the passengers");
            // The box corner comes from the real screen size and is then scaled by GUI.matrix; at
            // 1920x1080 it is (-40, 475), and its 8000x5000 size runs past the layout.
            GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000f, 5000f), "Pilot");
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100f, 40f), "close"))
                opened -= 100;
        }
    }

    public virtual void Main()
    {
    }
}

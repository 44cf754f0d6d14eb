/*
 * Draws a panel of two text lines, a titled box and a close button while opened is at least 100,
 * which holds from construction until close subtracts 100.
 */
using System;
using UnityEngine;

[Serializable]
public class study17 : MonoBehaviour
{
    public float native_width;
    public float native_height;
    public int opened;
    public study17()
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
            GUI.Label(new Rect(900f, 700f, 2500f, 1000f), "Ok ! Let us play a parody show now.");
            GUI.Label(new Rect(900f, 720f, 2500f, 1000f), "You will find a lot of parodies on other games. Let's go !");
            GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000f, 5000f), "Pilot");
            // The position uses integer screen maths before the scale matrix applies: at 1920x1080
            // the button sits at (1010, 338) in layout units.
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100f, 40f), "close"))
                opened -= 100;
        }
    }

    public virtual void Main()
    {
    }
}

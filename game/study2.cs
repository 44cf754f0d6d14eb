/*
 * Keeps an instruction panel hidden until OnTriggerEnter raises opened to 100; close lowers it by
 * 100, so each later entry can show it again.
 */
using System;
using UnityEngine;

[Serializable]
public class study2 : MonoBehaviour
{
    public float native_width;
    public float native_height;
    public int opened;
    /// <summary>
    /// opened is not set here, so from this constructor it is zero and the panel starts hidden.
    /// </summary>
    public study2()
    {
        native_width = 1920f;
        native_height = 1080f;
    }

    public virtual void OnTriggerEnter()
    {
        // An entry opens the panel; entering again before closing leaves it at 100, so one close
        // hides it.
        if (opened < 100)
            opened += 100;
    }

    public virtual void OnGUI()
    {
        if (opened >= 100)
        {
            // At 1920x1080 both factors are 1, so layout units equal screen pixels.
            float scl_x = Screen.width / native_width;
            float scl_y = Screen.height / native_height;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1f));
            GUI.Label(new Rect(900f, 700f, 2500f, 1000f), "Now go to the fridge and replenish your stock. ");
            GUI.Label(new Rect(900f, 720f, 2500f, 1000f), string.Empty);
            GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000f, 5000f), "Pilot");
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100f, 40f), "close"))
                opened -= 100;
        }
    }

    public virtual void Main()
    {
    }
}

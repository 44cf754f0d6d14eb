/*
 * Shows a mission panel from the start until close is pressed, drawn without a scale matrix, so
 * all positions are raw screen pixels.
 */
using System;
using UnityEngine;

[Serializable]
public class study21 : MonoBehaviour
{
    public int opened;
    public study21()
    {
        opened = 100;
    }

    public virtual void OnGUI()
    {
        if (opened >= 100)
        {
            GUI.Label(new Rect(900f, 600f, 2500f, 1000f), "Ok. You are the terrorist, which forgot his weapons.");
            GUI.Label(new Rect(900f, 620f, 2500f, 1000f), "Find the way to destroy the airplane");
            // An 800-wide box at (width-800)/2 is centred horizontally, for example at x = 560 on
            // a 1920-wide screen.
            GUI.Box(new Rect((Screen.width - 800) / 2, (Screen.height - 700) / 0.8f, 800f, 500f), "Pilot");
            
            if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100f, 40f), "close"))
                opened -= 100;
        }
    }

    public virtual void Main()
    {
    }
}

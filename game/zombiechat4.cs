/*
 * Runs a trigger-started dialogue drawn with immediate-mode GUI, paced by counters that hold 100
 * while their page is up. OnTriggerEnter opens the first page and takes 100 from the able value of
 * the lockcursor that Start fetches from quadra. Any reply on the second page loads the scene
 * whose build index is level. The later pages move on one click at a time. The last page gives the
 * 100 back to able and sets unentered, so the talk does not start again.
 */
using System;
using UnityEngine;

/// <summary>
/// This is a dialogue scene made between a zombie and a human.
/// </summary>
[Serializable]
public class zombiechat4 : MonoBehaviour
{
    public float native_width = 1920;	// these are the initial
    public float native_height = 1080;	// dimensions of ya game
    /// <summary>
    /// Build index passed to Application.LoadLevel when the second page is answered.
    /// </summary>
    public int level;
    public GameObject quadra;
    public lockcursor st;
    public string text = "King Zombos";
    /// <summary>
    /// 100 means the first page is up; it ends at -100 once the last page is closed.
    /// </summary>
    public int entered = 0;
    public int unentered = 0;
    public int dialogue2;
    public int dialogue3;
    public int dialogue4;
    public int dialogue5;
    public int dialogue6;
    public int dialogue7;
    public int dialogue8;
    public int dialogue9;
    public int dialogue10;
    /// <summary>
    /// Without quadra, st is left as it was, and both the entry and the last page use it as is.
    /// </summary>
    public void Start()
    {
        if (quadra != null)
            st = (lockcursor)quadra.GetComponent(typeof(lockcursor));
    }
    /// <summary>
    /// This is called when something enters the trigger
    /// </summary>
    public void OnTriggerEnter()
    {
        // An entry adds 100 and takes 100 off st.able, but none while a page is up or after the
        // talk has ended.
        if (unentered > 0 || entered + dialogue2 + dialogue3 + dialogue4 + dialogue5 > 0) return;
        entered += 100;
        st.able -= 100; // in order to unlock the cursor, need to decrease st.able value
    }
    public void OnGUI()
    {
        // At 1280 by 720 the box starts at x -360, y 25 ((720 - 700) / 0.8), far wider and taller
        // than the screen.
        var BoxDisplay = new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000);
        // Integer division on the real screen size: at 1280 by 720, Yes, Yes2, No and No2 start at
        // x 390, 540, 690 and 840, all at y 672 (3720 / 10 + 300).
        var Yes = new Rect((Screen.width - 500) / 2, ((Screen.height + 3000) / 10) + 300, 150, 40);
        var Yes2 = new Rect((Screen.width - 200) / 2, ((Screen.height + 3000) / 10) + 300, 150, 40);
        var No = new Rect((Screen.width + 100) / 2, ((Screen.height + 3000) / 10) + 300, 150, 40);
        var No2 = new Rect((Screen.width + 400) / 2, ((Screen.height + 3000) / 10) + 300, 150, 40);
        // Compute a scale matrix
        float rx = Screen.width / native_width; // calculate hor scale
        float ry = Screen.height / native_height; // calculate vert scale
        // Drawing is in 1920 by 1080 units; at 1280 by 720 both scales are 0.667, so the rects
        // computed above shrink by that factor too.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));

        // The later pages test only their own counter, so only this first page also depends on
        // unentered.
        if (entered >= 100 && unentered <= 0)
        {
            GUI.Label(new Rect(900, 650, 2500, 1000), "Hi ! Didn't see you !");
            GUI.Box(BoxDisplay, text);
            if (GUI.Button(Yes, "Ok."))
            {
                entered -= 100;
                dialogue2 += 100;
            }
            if (GUI.Button(Yes2, "Really ?"))
            {
                dialogue2 += 100;
                entered -= 100;
            }
            if (GUI.Button(No, "Who are you ?"))
            {
                dialogue2 += 100;
                entered -= 100;
            }
            if (GUI.Button(No2, "..."))
            {
                dialogue2 += 100;
                entered -= 100;
            }
        }
        if (dialogue2 >= 100)
        {
            GUI.Label(new Rect(900, 650, 2500, 1000), "Hello ! I am a blacksmith. Walk with me, I will show you something interesting.");
            GUI.Label(new Rect(900, 670, 2500, 1000), "I hope you will come =).");
            GUI.Box(BoxDisplay, text);
            // Each reply here calls LoadLevel and also moves the 100 from dialogue2 to dialogue3.
            // The call comes first or last depending on the button, but all four leave the
            // counters in the same state.
            if (GUI.Button(Yes, "Ok."))
            {
                Application.LoadLevel(level);
                dialogue3 += 100;
                dialogue2 -= 100;
            }
            if (GUI.Button(Yes2, "Thanks."))
            {
                dialogue3 += 100;
                Application.LoadLevel(level);
                dialogue2 -= 100;
            }
            if (GUI.Button(No, "..."))
            {
                dialogue3 += 100;
                Application.LoadLevel(level);
                dialogue2 -= 100;
            }
            if (GUI.Button(No2, "Dear =D"))
            {
                dialogue3 += 100;
                dialogue2 -= 100;
                Application.LoadLevel(level);
            }
        }
        if (dialogue3 >= 100)
        {
            GUI.Label(new Rect(900, 650, 2500, 1000), "You are in a Zombie Confederation plane. Much better then the other.");
            if (GUI.Button(Yes, "Do you like dwarfs ?"))
            {
                dialogue4 += 100;
                dialogue3 -= 100;
            }
            if (GUI.Button(Yes2, "Dwarfs"))
            {
                dialogue4 += 100;
                dialogue3 -= 100;
            }
            if (GUI.Button(No, "Others ?"))
            {
                dialogue4 += 100;
                dialogue3 -= 100;
            }
            if (GUI.Button(No2, "..."))
            {
                dialogue4 += 100;
                dialogue3 -= 100;
            }
        }
        if (dialogue4 >= 100)
        {
            GUI.Label(new Rect(900, 650, 2500, 1000), "Oph ! We hate dwarfs and people ! We are the best ! ");
            GUI.Label(new Rect(800, 670, 2500, 1000), "Also, we are going to start a war. Are you with us ?");
            if (GUI.Button(Yes, "yes"))
            {
                dialogue5 += 100;
                dialogue4 -= 100;
            }
            if (GUI.Button(Yes2, "Aff...ok."))
            {
                dialogue5 += 100;
                dialogue4 -= 100;
            }
            if (GUI.Button(No, "Hey !"))
            {
                dialogue5 += 100;
                dialogue4 -= 100;
            }
            if (GUI.Button(No2, "no.but yes"))
            {
                dialogue5 += 100;
                dialogue4 -= 100;
            }
        }
        if (dialogue5 >= 100)
        {
            GUI.Label(new Rect(900, 650, 2500, 1000), "Thank you.");
            if (GUI.Button(Yes, "Ok"))
            {
                dialogue5 -= 100;
                // entered drops to -100 and unentered rises to 100, which keeps both this page
                // chain and OnTriggerEnter shut. st.able regains the 100 taken on entry.
                entered -= 100;
                unentered += 100;
                st.able += 100;
            }
        }
    }
}

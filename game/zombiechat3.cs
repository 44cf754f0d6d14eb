/*
 * Runs a five-page dialogue, drawn with immediate-mode GUI, that starts when a collider enters
 * this object's trigger. The counters entered and dialogue2 to dialogue5 hold 100 while their page
 * is up. Clicking any reply on a page moves that 100 to the next counter, so every reply leads the
 * same way. Start fetches the lockcursor from quadra. OnTriggerEnter opens the first page and
 * lowers its able value by 100. The last page's button raises able by 100 again and sets
 * unentered, so the talk cannot start again.
 */
using System;
using UnityEngine;

/// <summary>
/// Dialogue for the Airplane on the ground
/// </summary>
[Serializable]
public class zombiechat3 : MonoBehaviour
{
    public float native_width = 1920; // these are the initial
    public float native_height = 1080; // dimensions of ya game
    public GameObject quadra;
    public lockcursor st; //used to unlock cursor;
    public string text = "King Zombos";
    /// <summary>
    /// Page counters: 100 means that page is up. After the talk ends, entered sits at -100 and
    /// unentered at 100.
    /// </summary>
    public int entered;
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
    /// If quadra is not set, st keeps whatever value it already had, and OnTriggerEnter and the
    /// last page then use that value.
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
        // Entries while a page is up, or after the dialogue is done, change nothing.
        if (unentered > 0 || entered + dialogue2 + dialogue3 + dialogue4 + dialogue5 > 0) return;
        entered += 100;
        st.able -= 100; // in order to unlock the cursor, need to decrease st.able value
    }
    public void OnGUI()
    {
        // At 1920 by 1080 the box starts at x -40, y 475 ((1080 - 700) / 0.8), and its 8000 by
        // 5000 size runs past the right and bottom edges.
        var BoxDisplay = new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000);
        // Button rects use integer division on the real screen size: at 1920 by 1080, Yes, Yes2,
        // No and No2 start at x 710, 860, 1010 and 1160, all at y 708 ((1080 + 3000) / 10 + 300).
        var Yes = new Rect((Screen.width - 500) / 2, ((Screen.height + 3000) / 10) + 300, 150, 40);
        var Yes2 = new Rect((Screen.width - 200) / 2, ((Screen.height + 3000) / 10) + 300, 150, 40);
        var No = new Rect((Screen.width + 100) / 2, ((Screen.height + 3000) / 10) + 300, 150, 40);
        var No2 = new Rect((Screen.width + 400) / 2, ((Screen.height + 3000) / 10) + 300, 150, 40);
        // Compute a scale matrix
        float rx = Screen.width / native_width; // calculate hor scale
        float ry = Screen.height / native_height; // calculate vert scale
        // Everything drawn after this is in 1920 by 1080 units stretched to the screen; on 960 by
        // 540 both scales are 0.5, so the rects above are halved as well.
        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(rx, ry, 1));

        // Pages are checked in order within one pass, so a click that moves the 100 forward lets
        // the next page draw in that same pass.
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
            GUI.Label(new Rect(900, 650, 2500, 1000), "I am a zombie.CEP. I am 5000 years old. I will have a birthday 100 years later.");
            GUI.Label(new Rect(800, 670, 2500, 1000), "I hope you will come =).");
            GUI.Box(BoxDisplay, text);
            if (GUI.Button(Yes, "Ok."))
            {
                dialogue3 += 100;
                dialogue2 -= 100;
            }
            if (GUI.Button(Yes2, "Thanks."))
            {
                dialogue3 += 100;
                dialogue2 -= 100;
            }
            if (GUI.Button(No, "..."))
            {
                dialogue3 += 100;
                dialogue2 -= 100;
            }
            if (GUI.Button(No2, "Dear =D"))
            {
                dialogue3 += 100;
                dialogue2 -= 100;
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
            GUI.Label(new Rect(900, 670, 2500, 1000), "Also, we are going to start a war. Are you with us ?");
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
                entered -= 100;
                // entered is now -100. With unentered at 100, the first page's check and
                // OnTriggerEnter both stay shut, and st.able gets back the 100 taken on entry.
                unentered += 100;
                st.able += 100;
            }
        }
    }
}

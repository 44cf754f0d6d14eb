/*
 * Runs a five-step conversation driven by buttons, which opens when any collider enters this
 * object's trigger. Entry sets entered to 100 and lowers able on the lockcursor that Awake fetched
 * from quadra. OnGUI shows the step whose counter holds 100, and any of its four buttons passes
 * the 100 along through dialogue2 to dialogue5. The final Ok returns the 100 to able and raises
 * unentered, which keeps the conversation closed. No scene is loaded at the end.
 */
using System;
using UnityEngine;

[Serializable]
public class zombiechat1 : MonoBehaviour
{
	/// <summary>
	/// The layout size the GUI coordinates assume. Dividing the screen size by it gives the scale
	/// set in OnGUI.
	/// </summary>
	public float native_width;

	public float native_height;

	public GameObject quadra;

	public lockcursor st;

	/// <summary>
	/// The title of the box drawn behind the first two steps.
	/// </summary>
	public string text;

	/// <summary>
	/// Holds 100 while the name question is shown and drops to 0 once any answer is picked.
	/// </summary>
	public int entered;

	/// <summary>
	/// Stays 0 until the final Ok sets it to 100, and no code here lowers it, so a finished
	/// conversation cannot be reopened through this component.
	/// </summary>
	public int unentered;

	/// <summary>
	/// dialogue2 through dialogue5 are flags for the later steps, each 100 only while its step is
	/// on screen.
	/// </summary>
	public int dialogue2;

	public int dialogue3;

	public int dialogue4;

	public int dialogue5;

	public int dialogue6;

	public int dialogue7;

	public int dialogue8;

	public int dialogue9;

	public int dialogue10;

	public zombiechat1()
	{
		native_width = 1920f;
		native_height = 1080f;
		text = "King Zombos";
	}

	void Awake()
	{
		// quadra must be assigned before Awake runs, since the lockcursor read here is written by
		// OnTriggerEnter and by the final Ok.
		st = (lockcursor)quadra.GetComponent(typeof(lockcursor));
	}

	/// <summary>
	/// Fires for any collider. An entry adds 100 to entered and takes 100 from able, unless a step
	/// is open or the conversation has ended, so one "Ok" reverses it.
	/// </summary>
	public void OnTriggerEnter()
	{
		if (unentered > 0 || entered + dialogue2 + dialogue3 + dialogue4 + dialogue5 > 0) return;
		entered += 100;
		st.able -= 100;
	}

	public void OnGUI()
	{
		// Example: on a 1600x900 screen, scl_x = scl_y = 0.833.
		float scl_x = Screen.width / native_width;
		float scl_y = Screen.height / native_height;
		// The static GUI.matrix also scales rects already computed from the screen size. A
		// 1600-wide screen puts the first button at (1600 - 500) / 2 = 550, drawn near 458.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1f));
		// Each step is its own if, tested in order. A press that hands 100 to the next counter
		// lets that step draw in this same pass.
		if (entered >= 100 && unentered <= 0)
		{
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "Hello man... What is your name ?");
			// At 1920x1080 the box starts at x -40 (integer division) and y 380 / 0.8 = 475.
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700f) / 0.8f, 8000f, 5000f), text);
			// Integer division. At 1920 wide the four buttons sit at x
			// 710, 860, 1010 and 1160, all at y 708 for a 1080-high screen.
			if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Azeroth"))
			{
				entered -= 100;
				dialogue2 += 100;
			}
			if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Mike"))
			{
				dialogue2 += 100;
				entered -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "..."))
			{
				dialogue2 += 100;
				entered -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "I do not want"))
			{
				dialogue2 += 100;
				entered -= 100;
			}
		}
		if (dialogue2 >= 100)
		{
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "Hmm. Ok. Tell me something about you, please.");
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700f) / 0.8f, 8000f, 5000f), text);
			if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "I am blue"))
			{
				dialogue3 += 100;
				dialogue2 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "I am a boy"))
			{
				dialogue3 += 100;
				dialogue2 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "I am a girl"))
			{
				dialogue3 += 100;
				dialogue2 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "I am a stewardess"))
			{
				dialogue3 += 100;
				dialogue2 -= 100;
			}
		}
		if (dialogue3 >= 100)
		{
			// From here on no box is drawn, only the label above the buttons.
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "Would you like to help me ?");
			if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "No"))
			{
				dialogue4 += 100;
				dialogue3 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Yes"))
			{
				dialogue4 += 100;
				dialogue3 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Maybe"))
			{
				dialogue4 += 100;
				dialogue3 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "..."))
			{
				dialogue4 += 100;
				dialogue3 -= 100;
			}
		}
		if (dialogue4 >= 100)
		{
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "Anyway, you will help or you will die. ");
			GUI.Label(new Rect(900f, 670f, 2500f, 1000f), "My people are hungry. Can you please give me some food.-20 meals and - 50 colas");
			// Every answer, refusals included, changes only the dialogue counters, moving 100 to
			// dialogue5.
			if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "yes"))
			{
				dialogue5 += 100;
				dialogue4 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Aff...ok."))
			{
				dialogue5 += 100;
				dialogue4 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Hey ! Catch !"))
			{
				dialogue5 += 100;
				dialogue4 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "no.but yes"))
			{
				dialogue5 += 100;
				dialogue4 -= 100;
			}
		}
		if (dialogue5 >= 100)
		{
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "Thank you my dear.");
			// This Ok uses the same + 3000 offset as the other buttons, so it sits at y 708 on a
			// 1080-high screen.
			if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Ok"))
			{
				// Clearing dialogue5 and raising unentered hides all steps and makes
				// OnTriggerEnter return early. able regains the 100 removed on entry.
				dialogue5 -= 100;
				entered -= 100;
				unentered += 100;
				st.able += 100;
			}
		}
	}
}

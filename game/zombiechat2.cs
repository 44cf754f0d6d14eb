/*
 * A trigger entry by any collider starts a five-step dialogue drawn with Unity's immediate-mode
 * GUI. Awake stores the lockcursor from quadra, and OnTriggerEnter lowers its able field while
 * setting entered to 100. Each OnGUI call draws the step whose counter holds 100. Any of the four
 * buttons shifts that 100 to the next counter, from entered through dialogue2 to dialogue5. The
 * last step's Ok hands the 100 back to able and sets unentered, after which the dialogue neither
 * shows nor restarts.
 */
using System;
using UnityEngine;

[Serializable]
public class zombiechat2 : MonoBehaviour
{
	/// <summary>
	/// The reference resolution the hard-coded GUI coordinates target. OnGUI scales by the screen
	/// size divided by it.
	/// </summary>
	public float native_width;

	public float native_height;

	/// <summary>
	/// The object whose lockcursor Awake stores in st. It must be assigned before Awake runs.
	/// </summary>
	public GameObject quadra;

	public lockcursor st;

	/// <summary>
	/// The title shown on the box in the first two steps.
	/// </summary>
	public string text;

	/// <summary>
	/// 100 while the opening question is displayed, 0 after any answer.
	/// </summary>
	public int entered;

	/// <summary>
	/// Set to 100 by the final Ok and lowered by no code here. It hides the opening step and blocks
	/// OnTriggerEnter.
	/// </summary>
	public int unentered;

	/// <summary>
	/// dialogue2 through dialogue5 each hold 100 only while their step is shown. A press moves the
	/// 100 to the next one.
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

	public zombiechat2()
	{
		native_width = 1920f;
		native_height = 1080f;
		text = "King Zombos";
	}

	void Awake()
	{
		st = (lockcursor)quadra.GetComponent(typeof(lockcursor));
	}

	/// <summary>
	/// Triggered by any collider. An entry adds 100 to entered and removes 100 from able, undone
	/// when the final step is reached; entries while a step is open or after the end do nothing.
	/// </summary>
	public void OnTriggerEnter()
	{
		if (unentered > 0 || entered + dialogue2 + dialogue3 + dialogue4 + dialogue5 > 0) return;
		entered += 100;
		st.able -= 100;
	}

	public void OnGUI()
	{
		// native_width is a float, so this division is not truncated. At 1366x768 both scales come
		// to about 0.711.
		float scl_x = Screen.width / native_width;
		float scl_y = Screen.height / native_height;
		// GUI.matrix is static and applies to every GUI call after it, including the rects built
		// from Screen.width and Screen.height.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1f));
		// The steps are tested in order as separate ifs. A press moving 100 to the next counter
		// lets that step draw in the same pass.
		if (entered >= 100 && unentered <= 0)
		{
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "Hi ! I am an Elton Zombos. Are you our new stewardess");
			// At 1920x1080 the box sits at x (1920 - 2000) / 2 = -40 and y 380 / 0.8 = 475.
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700f) / 0.8f, 8000f, 5000f), text);
			// Integer division: at 1920x1080 the buttons sit at x 710, 860, 1010
			// and 1160, with y = 4080 / 10 + 300 = 708.
			if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "no, just a stripteaser"))
			{
				entered -= 100;
				dialogue2 += 100;
			}
			if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "stewardess"))
			{
				dialogue2 += 100;
				entered -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "mecanic"))
			{
				dialogue2 += 100;
				entered -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "robot"))
			{
				dialogue2 += 100;
				entered -= 100;
			}
		}
		if (dialogue2 >= 100)
		{
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "Great ! We needed you so much !");
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700f) / 0.8f, 8000f, 5000f), text);
			if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Where am I ?"))
			{
				dialogue3 += 100;
				dialogue2 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Nice place"))
			{
				dialogue3 += 100;
				dialogue2 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "..."))
			{
				dialogue3 += 100;
				dialogue2 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "I like you plane"))
			{
				dialogue3 += 100;
				dialogue2 -= 100;
			}
		}
		if (dialogue3 >= 100)
		{
			// From this step onward no box is drawn behind the text.
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "You are in a Zombie Confederation plane. Much better then the other.");
			if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Do you like dwarfs ?"))
			{
				dialogue4 += 100;
				dialogue3 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Dwarfs"))
			{
				dialogue4 += 100;
				dialogue3 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Others ?"))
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
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "Oph ! We hate dwarfs and people ! We are the best ! ");
			GUI.Label(new Rect(900f, 670f, 2500f, 1000f), "Also, we are going to start a war. Are you with us ?");
			// All four answers, whatever their wording, lead to the same closing step.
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
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Hey !"))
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
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "Thank you.");
			// This Ok sits where the first button of every step sits, at y 708 on a 1080-high
			// screen.
			if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Ok"))
			{
				// Clearing dialogue5 and setting unentered hides every step for good. able gets
				// back the 100 taken when the trigger was entered.
				dialogue5 -= 100;
				entered -= 100;
				unentered += 100;
				st.able += 100;
			}
		}
	}
}

/*
 * Runs a five-step conversation driven by buttons, which starts when a collider enters this
 * object's trigger and ends by loading the scene at build index level. OnTriggerEnter opens it,
 * and Awake has already fetched the lockcursor whose able field it lowers. Each OnGUI pass then
 * draws whichever step's counter holds 100. Any button in that step moves the 100 from entered to
 * dialogue2, and later steps move it on to dialogue3, dialogue4 and dialogue5. All four buttons of
 * a step lead to the same next step, so the choice changes nothing but the text already shown.
 */
using System;
using UnityEngine;

[Serializable]
public class dwarfchat2 : MonoBehaviour
{
	/// <summary>
	/// This is the layout size the fixed GUI coordinates are written for. OnGUI divides the real
	/// screen size by it to get its scale.
	/// </summary>
	public float native_width;

	public float native_height;

	/// <summary>
	/// The scene build index given to Application.LoadLevel when the final Ok is pressed.
	/// </summary>
	public int level;

	public GameObject quadra;

	/// <summary>
	/// The conversation takes 100 from this component's able field on entry and gives it back on
	/// the final "Ok".
	/// </summary>
	public lockcursor st;

	/// <summary>
	/// The title drawn on the box behind the first two steps only.
	/// </summary>
	public string text;

	/// <summary>
	/// Holds 100 while the opening step is on screen. Any of its buttons drops it back to 0.
	/// </summary>
	public int entered;

	/// <summary>
	/// The final Ok raises this to 100, and no code here lowers it. Once it is positive, the
	/// opening step stays hidden and OnTriggerEnter returns early.
	/// </summary>
	public int unentered;

	/// <summary>
	/// dialogue2 through dialogue5 each hold 100 while their step is shown. A press subtracts the
	/// 100 from one of them and adds it to the next.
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

	public dwarfchat2()
	{
		native_width = 1920f;
		native_height = 1080f;
		text = "King Zombos";
	}

	void Awake()
	{
		// quadra must be assigned before Awake runs. The lockcursor fetched here is kept in st,
		// and both OnTriggerEnter and the final Ok change its able field.
		st = (lockcursor)quadra.GetComponent(typeof(lockcursor));
	}

	/// <summary>
	/// Any collider entering adds 100 to entered and takes 100 from able, unless a step is open
	/// or the conversation has ended, so one "Ok" undoes it.
	/// </summary>
	public void OnTriggerEnter()
	{
		if (unentered > 0 || entered + dialogue2 + dialogue3 + dialogue4 + dialogue5 > 0) return;
		entered += 100;
		st.able -= 100;
	}

	public void OnGUI()
	{
		// Example: a 1280x720 screen gives scl_x = scl_y = 0.667, so the 900,650 label lands near
		// 600,433.
		float scl_x = Screen.width / native_width;
		float scl_y = Screen.height / native_height;
		// GUI.matrix is static, so it scales every later GUI call, including rects computed from
		// Screen.width. At 1280x720 the first button's x of (1280 - 500) / 2 = 390 is drawn near
		// 260.
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1f));
		// The steps are separate if blocks tested in order. A press that hands 100 to the next
		// counter therefore lets that step draw in the same OnGUI pass.
		if (entered >= 100 && unentered <= 0)
		{
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "Hello ! I am a blacksmith FARTus.");
			// At 1920x1080 the box starts at x (1920 - 2000) / 2 = -40 by integer division and y
			// (1080 - 700) / 0.8 = 475, before scaling.
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700f) / 0.8f, 8000f, 5000f), text);
			// The button x and y use integer division. On 1920x1080, x = (1920 -
			// 500) / 2 = 710 and y = 4080 / 10 + 300 = 708. The other buttons shift by 150 each,
			// to 860, 1010 and 1160.
			if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Ha-ha !"))
			{
				entered -= 100;
				dialogue2 += 100;
			}
			if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Nice joke."))
			{
				dialogue2 += 100;
				entered -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "What is your real name ?"))
			{
				dialogue2 += 100;
				entered -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "..."))
			{
				dialogue2 += 100;
				entered -= 100;
			}
		}
		if (dialogue2 >= 100)
		{
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "FART'us is my real name. This is all I got from my parents. What is yours ?");
			GUI.Label(new Rect(900f, 670f, 2500f, 1000f), "I hope you will come =).");
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700f) / 0.8f, 8000f, 5000f), text);
			if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Azeroth"))
			{
				dialogue3 += 100;
				dialogue2 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Jo"))
			{
				dialogue3 += 100;
				dialogue2 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Cucumber"))
			{
				dialogue3 += 100;
				dialogue2 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 400) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Lazyboy"))
			{
				dialogue3 += 100;
				dialogue2 -= 100;
			}
		}
		if (dialogue3 >= 100)
		{
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "Ha-ha ! Is it your real name ?");
			// From this step on no box is drawn, only labels and buttons.
			if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "yes."))
			{
				dialogue4 += 100;
				dialogue3 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "any problems?"))
			{
				dialogue4 += 100;
				dialogue3 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "fuck you?"))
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
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "Anyway, everything is ok. Go with me.");
			GUI.Label(new Rect(900f, 670f, 2500f, 1000f), "I am going to show you something...");
			if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "What ?"))
			{
				dialogue5 += 100;
				dialogue4 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width - 200) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "Ha-ha !"))
			{
				dialogue5 += 100;
				dialogue4 -= 100;
			}
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3000) / 10 + 300, 150f, 40f), "FART'me !"))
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
			GUI.Label(new Rect(900f, 650f, 2500f, 1000f), "Ok, let's go !");
			// This y uses Screen.height + 50 instead of + 3000. At 1080 high that gives 1130 / 10
			// + 300 = 413 rather than 708.
			if (GUI.Button(new Rect((Screen.width - 500) / 2, (Screen.height + 50) / 10 + 300, 150f, 40f), "Ok"))
			{
				// Clearing dialogue5 and setting unentered hides every step and blocks re-entry.
				// able gets back the 100 taken on entry before the scene is loaded.
				dialogue5 -= 100;
				entered -= 100;
				unentered += 100;
				st.able += 100;
				Application.LoadLevel(level);
			}
		}
	}
}

/*
 * Shows a chest dialog after a collider enters the trigger and lets the player move three stacks
 * into an inventory2 component taken from inventor. OnTriggerEnter raises pressed to 100, OnGUI
 * draws the dialog while pressed stays at 100 or more, and close lowers it again. The take buttons
 * write straight into the inventory2 amounts and zero the chest's own counts, so from left to
 * right they hand over sword, coal and crystal.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

/// <summary>
/// Chest dialog that hands items to inventory2; number1..3 are the counts still in the chest.
/// </summary>
[Serializable]
public class chest : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public UnityEngine.GameObject inventor;
	/// <summary>
	/// Filled in Start from inventor; every take button dereferences it.
	/// </summary>
	public inventory2 st;
	public int number1;
	public int number2;
	public int number3;
	/// <summary>
	/// Dialog gate: 0 hides the dialog, 100 or more shows it.
	/// </summary>
	public int pressed;
	public chest()
	{
		this.native_width = 1920;
		this.native_height = 1080;
		this.number1 = 1;
		this.number2 = 1;
		this.number3 = 5;
	}

	public virtual void Start()
	{
		this.st = (inventory2) this.inventor.GetComponent(typeof(inventory2));
	}

	public virtual void OnTriggerEnter()
	{
		// The cap keeps a second entry from lifting pressed to 200, which a single close could not
		// bring back under 100.
		if (this.pressed < 100)
		{
			this.pressed = this.pressed + 100;
		}
	}

	public virtual void OnGUI()
	{
		// Scales from the 1920x1080 design size to the screen, e.g. a 1280x720 screen gives 0.667
		// on both axes, so the label at x 825 lands near x 550.
		float scl_x = Screen.width / this.native_width;
		float scl_y = Screen.height / this.native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
		if (this.pressed >= 100)
		{
			GUI.Box(new Rect((Screen.width - 800) / 2, (Screen.height - 700) / 0.8f, 800, 500), "Chest");
			GUI.Box(new Rect((Screen.width - 300) / 2, (Screen.height - 450) / 0.8f, 100, 150), "Item");
			GUI.Box(new Rect((Screen.width - 100) / 2, (Screen.height - 450) / 0.8f, 100, 150), "Item");
			GUI.Box(new Rect((Screen.width + 100) / 2, (Screen.height - 450) / 0.8f, 100, 150), "Item");
			GUI.Label(new Rect(825, 600, 2500, 1000), RuntimeServices.op_Addition("sword : ", this.number1));
			GUI.Label(new Rect(925, 600, 2500, 1000), RuntimeServices.op_Addition("coal : ", this.number2));
			GUI.Label(new Rect(1025, 600, 2500, 1000), RuntimeServices.op_Addition("crystal : ", this.number3));
			// Each take adds what the chest still shows, then empties that count.
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 3800) / 10 + 200, 100, 40), "take"))
			{
				this.st.amount3 = this.st.amount3 + this.number3;
				this.number3 = 0;
			}

			if (GUI.Button(new Rect((Screen.width - 100) / 2, (Screen.height + 3800) / 10 + 200, 100, 40), "take"))
			{
				this.st.amount2 = this.st.amount2 + this.number2;
				this.number2 = 0;
			}

			if (GUI.Button(new Rect((Screen.width - 300) / 2, (Screen.height + 3800) / 10 + 200, 100, 40), "take"))
			{
				this.st.amount1 = this.st.amount1 + this.number1;
				this.number1 = 0;
			}

			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100, 40), "close"))
			{
				this.pressed = this.pressed - 100;
			}
		}
	}

	public virtual void Main()
	{
	}
}

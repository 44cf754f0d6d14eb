/*
 * Shows a mechanic tutorial dialog that is open from the start, since the constructor sets opened
 * to 100, and stays hidden after close because nothing here raises opened again.
 */
using System;
using UnityEngine;

[Serializable]
public class study13 : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public int opened;
	public study13()
	{
		this.native_width = 1920;
		this.native_height = 1080;
		this.opened = 100;
	}

	public virtual void OnGUI()
	{
		float scl_x = Screen.width / this.native_width;
		float scl_y = Screen.height / this.native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
		if (this.opened >= 100)
		{
			GUI.Label(new Rect(800, 350, 2500, 1000), "Now it is a time to play as a mecanic.");
			GUI.Label(new Rect(800, 370, 2500, 1000), "When your mouse enters the buttons, all buttons are colored green. Find the button which is colored red.");
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "Pilot");
			// Close sits at y 338 on a 1080-high screen: (1080+300)/10 is 138 by integer division,
			// plus 200.
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100, 40), "close"))
			{
				this.opened = this.opened - 100;
			}
		}
	}

	public virtual void Main()
	{
	}
}

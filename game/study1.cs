/*
 * Shows a pilot tutorial dialog that is open from the start, because the constructor sets opened
 * to 100, until close lowers it to 0, and nothing here reopens it.
 */
using System;
using UnityEngine;

[Serializable]
public class study1 : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public int opened;
	public study1()
	{
		this.native_width = 1920;
		this.native_height = 1080;
		this.opened = 100;
	}

	public virtual void OnGUI()
	{
		if (this.opened >= 100)
		{
			float scl_x = Screen.width / this.native_width;
			float scl_y = Screen.height / this.native_height;
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
			GUI.Label(new Rect(900, 700, 2500, 1000), "Ok, now it is a time to feed passengers. You can open your inventory with a button situated");
			GUI.Label(new Rect(900, 720, 2500, 1000), "in left. Now, please go to the fridge to replenish your stock.");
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

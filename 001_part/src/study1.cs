using System;
using UnityEngine;

/// <summary>
/// Intro text shown at scene start since opened starts at 100; close hides it for good.
/// </summary>
[Serializable]
public class study1 : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public int opened;
	public study1()
	{
		this.native_width = ((float) 1920);
		this.native_height = ((float) 1080);
		// Starts visible; there is no trigger to reopen it.
		this.opened = 100;
	}

	public virtual void OnGUI()
	{
		if (this.opened >= 100)
		{
			float x = ((float) Screen.width) / this.native_width;
			float y = ((float) Screen.height) / this.native_height;
			GUI.matrix = Matrix4x4.TRS(new Vector3(((float) 0), ((float) 0), ((float) 0)), Quaternion.identity, new Vector3(x, y, ((float) 1)));
			GUI.Label(new Rect((float) 900, (float) 700, (float) 2500, (float) 1000), "Ok, now it is a time to feed passengers. You can open your inventory with a button situated");
			GUI.Label(new Rect((float) 900, (float) 720, (float) 2500, (float) 1000), "in left. Now, please go to the fridge to replenish your stock.");
			GUI.Box(new Rect((float) ((Screen.width - 2000) / 2), (((float) Screen.height) - 700) / 0.8f, (float) 8000, (float) 5000), "Pilot");
			if (GUI.Button(new Rect((float) ((Screen.width + 100) / 2), (float) (((Screen.height + 300) / 10) + 200), (float) 100, (float) 40), "close"))
			{
				this.opened = this.opened - 100;
			}
		}
	}

	public virtual void Main()
	{
	}
}

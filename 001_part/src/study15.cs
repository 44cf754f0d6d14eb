using System;
using UnityEngine;

/// <summary>
/// Crash briefing shown at scene start until the player closes it.
/// </summary>
[Serializable]
public class study15 : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public int opened;
	public study15()
	{
		this.native_width = ((float) 1920);
		this.native_height = ((float) 1080);
		// Starts visible; a single close drops opened to 0 and hides it for good.
		this.opened = 100;
	}

	public virtual void OnGUI()
	{
		float x = ((float) Screen.width) / this.native_width;
		float y = ((float) Screen.height) / this.native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(((float) 0), ((float) 0), ((float) 0)), Quaternion.identity, new Vector3(x, y, ((float) 1)));
		if (this.opened >= 100)
		{
			GUI.Label(new Rect((float) 800, (float) 800, (float) 2500, (float) 1000), "Airplane is falling down, falling down, falling down. Airplane is falling down,");
			GUI.Label(new Rect((float) 800, (float) 820, (float) 2500, (float) 1000), "fa-lling do-wn. Use your survival instinct");
			GUI.Box(new Rect((float) ((Screen.width - 2000) / 2), (((float) Screen.height) - 700) / 0.8f, (float) 8000, (float) 5000), "Pilot");
			// Uses the same lower close position as the seatbelt briefing.
			if (GUI.Button(new Rect((float) ((Screen.width + 100) / 2), (float) (((Screen.height + 500) / 10) + 200), (float) 100, (float) 40), "close"))
			{
				this.opened = this.opened - 100;
			}
		}
	}

	public virtual void Main()
	{
	}
}

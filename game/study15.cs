/*
 * Shows a pilot dialog about the fall that is open from the start, because opened begins at 100,
 * until close lowers it to 0, and nothing here reopens it.
 */
using System;
using UnityEngine;

[Serializable]
public class study15 : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public int opened;
	public study15()
	{
		this.native_width = 1920;
		this.native_height = 1080;
		this.opened = 100;
	}

	public virtual void OnGUI()
	{
		// Maps design units to the screen, e.g. 1280x720 gives 0.667, so the text at x 800 appears
		// near x 533.
		float scl_x = Screen.width / this.native_width;
		float scl_y = Screen.height / this.native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
		if (this.opened >= 100)
		{
			GUI.Label(new Rect(800, 800, 2500, 1000), "Airplane is falling down, falling down, falling down. Airplane is falling down,");
			GUI.Label(new Rect(800, 820, 2500, 1000), "fa-lling do-wn. Use your survival instinct");
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "Pilot");
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 500) / 10 + 200, 100, 40), "close"))
			{
				this.opened = this.opened - 100;
			}
		}
	}

	public virtual void Main()
	{
	}
}

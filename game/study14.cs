/*
 * Shows a pilot dialog about the climb that is open from the start and hides once close lowers
 * opened from 100 to 0.
 */
using System;
using UnityEngine;

[Serializable]
public class study14 : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public int opened;
	public study14()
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
			GUI.Label(new Rect(800, 800, 2500, 1000), "Airplane is flying up. Go  and check the seatbelts and then go to the pilot");
			GUI.Label(new Rect(800, 820, 2500, 1000), string.Empty);
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "Pilot");
			// This close sits lower than study1's: (1080+500)/10 + 200 is 358 on a 1080-high
			// screen.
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

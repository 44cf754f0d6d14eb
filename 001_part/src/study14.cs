using System;
using UnityEngine;

/// <summary>
/// Seatbelt briefing shown on scene start until closed.
/// </summary>
[Serializable]
public class study14 : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public int opened;
	public study14()
	{
		this.native_width = ((float) 1920);
		this.native_height = ((float) 1080);
		// Opened at 100 so the text appears immediately.
		this.opened = 100;
	}

	public virtual void OnGUI()
	{
		float x = ((float) Screen.width) / this.native_width;
		float y = ((float) Screen.height) / this.native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(((float) 0), ((float) 0), ((float) 0)), Quaternion.identity, new Vector3(x, y, ((float) 1)));
		if (this.opened >= 100)
		{
			GUI.Label(new Rect((float) 800, (float) 800, (float) 2500, (float) 1000), "Airplane is flying up. Go  and check the seatbelts and then go to the pilot");
			GUI.Label(new Rect((float) 800, (float) 820, (float) 2500, (float) 1000), string.Empty);
			GUI.Box(new Rect((float) ((Screen.width - 2000) / 2), (((float) Screen.height) - 700) / 0.8f, (float) 8000, (float) 5000), "Pilot");
			// Close sits lower than in the other pilot dialogs because of the +500 offset.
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

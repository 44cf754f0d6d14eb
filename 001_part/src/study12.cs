using System;
using UnityEngine;

/// <summary>
/// Persistent flight objective text; no close button, so it stays up.
/// </summary>
[Serializable]
public class study12 : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public int opened;
	public study12()
	{
		this.native_width = ((float) 1920);
		this.native_height = ((float) 1080);
		this.opened = 100;
	}

	public virtual void OnGUI()
	{
		float x = ((float) Screen.width) / this.native_width;
		float y = ((float) Screen.height) / this.native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(((float) 0), ((float) 0), ((float) 0)), Quaternion.identity, new Vector3(x, y, ((float) 1)));
		// opened begins at 100 and is never changed here.
		if (this.opened >= 100)
		{
			GUI.Label(new Rect((float) 800, (float) 300, (float) 2500, (float) 1000), "Find the city.");
			GUI.Label(new Rect((float) 800, (float) 320, (float) 2500, (float) 1000), "Land in the city.");
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Draws two fixed instruction lines on every GUI pass, scaled by the same 1920x1080 matrix as the
 * other dialogs.
 */
using System;
using UnityEngine;

[Serializable]
public class study12 : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public int opened;
	public study12()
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
		// opened is 100 from the constructor, and no code in this class changes it.
		if (this.opened >= 100)
		{
			GUI.Label(new Rect(800, 300, 2500, 1000), "Find the city.");
			GUI.Label(new Rect(800, 320, 2500, 1000), "Land in the city.");
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Shows two fixed tutorial lines on every GUI pass, scaled from the 1920x1080 design size.
 */
using System;
using UnityEngine;

[Serializable]
public class study11 : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public int opened;
	public study11()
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
		// opened starts at 100 and nothing in this class lowers it, so the lines stay up.
		if (this.opened >= 100)
		{
			GUI.Label(new Rect(800, 350, 2500, 1000), "You have survived the catastroph.");
			GUI.Label(new Rect(800, 370, 2500, 1000), "Go to the airplane.");
		}
	}

	public virtual void Main()
	{
	}
}

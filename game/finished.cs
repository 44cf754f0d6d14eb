/*
 * Shows the pilot's reward dialog once finish reaches 300 and, on Thanks, grants 1000 points to
 * the modification component on player while dropping finish by 100000, e.g. 300 to -99700, so the
 * dialog does not come back.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class finished : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public UnityEngine.GameObject player;
	public modification st;
	/// <summary>
	/// Raised by 100 for each give in passenger; the dialog needs 300.
	/// </summary>
	public int finish;
	public finished()
	{
		this.native_width = 1920;
		this.native_height = 1080;
	}

	public virtual void Start()
	{
		this.st = (modification) this.player.GetComponent(typeof(modification));
	}

	public virtual void OnGUI()
	{
		float scl_x = Screen.width / this.native_width;
		float scl_y = Screen.height / this.native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
		if (this.finish >= 300)
		{
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "Pilot");
			GUI.Label(new Rect(900, 650, 2500, 1000), "Good, very good. I am proud of you. Hey ! Take it. A small gift from me =D ");
			GUI.Label(new Rect(900, 670, 2500, 1000), "You got + 1000 success points. Open customize menu in the left and buy compartment modification.");
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100, 40), "Thanks"))
			{
				this.finish = this.finish - 100000;
				// 1000 is exactly the threshold modification needs before it shows its Mod. Menu
				// button.
				this.st.modificationpoints = this.st.modificationpoints + 1000;
			}
		}
	}

	public virtual void Main()
	{
	}
}

/*
 * Offers a choice between two spots to send player to, gated by modificationpoints of 1000 or
 * more. A Mod. Menu button raises opened to 100 so the dialog shows. Either choice moves player to
 * playerpos2 or playerpos3, lowers opened and spends the points.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class modification : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public UnityEngine.Texture atexture;
	public UnityEngine.Texture btexture;
	public UnityEngine.Texture ctexture;
	public UnityEngine.GameObject player;
	public UnityEngine.GameObject playerpos1;
	public UnityEngine.GameObject playerpos2;
	public UnityEngine.GameObject playerpos3;
	/// <summary>
	/// Granted by the Thanks button in finished.
	/// </summary>
	public int modificationpoints;
	public int opened;
	public modification()
	{
		this.native_width = 1920;
		this.native_height = 1080;
	}

	public virtual void OnGUI()
	{
		float scl_x = Screen.width / this.native_width;
		float scl_y = Screen.height / this.native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
		// && short-circuits, so the button is only drawn and polled while the menu is closed and
		// the points suffice.
		if (this.opened <= 0 && this.modificationpoints >= 1000 && GUI.Button(new Rect((Screen.width + 1400) / 2, (Screen.height + 50) / 10 + 300, 150, 40), "Mod. Menu"))
		{
			this.opened = this.opened + 100;
		}

		if (this.opened >= 100 && this.modificationpoints >= 1000)
		{
			GUI.Label(new Rect(900, 450, 2500, 1000), "Choose Zombies or Dwarfs");
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "Fridge");
			if (GUI.Button(new Rect((Screen.width + 500) / 2, (Screen.height + 3800) / 10 + 200, 300, 150), "Zombies"))
			{
				this.player.transform.position = this.playerpos2.transform.position;
				this.opened = this.opened - 100;
				// Dropping by 100000, e.g. 1000 to -99000, keeps both the button and the dialog
				// hidden afterwards.
				this.modificationpoints = this.modificationpoints - 100000;
			}

			if (GUI.Button(new Rect((Screen.width - 700) / 2, (Screen.height + 3800) / 10 + 200, 300, 150), "Dwarfs"))
			{
				this.player.transform.position = this.playerpos3.transform.position;
				this.opened = this.opened - 100;
				// Same spend as Zombies, so either choice ends the menu.
				this.modificationpoints = this.modificationpoints - 100000;
			}
		}
	}

	public virtual void Main()
	{
	}
}

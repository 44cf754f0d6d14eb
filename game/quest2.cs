/*
 * Drives a two-step quest dialog plus a completion screen that loads another scene. quest is the
 * visibility gate and complete1 picks the step: below 100 the first step shows and its Ok raises
 * inprogress, at 100 or more the second step shows and its Ok moves trashtobuy onto trashtoplace.
 * The completion screen depends only on complete2.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

/// <summary>
/// Terrorist quest dialog; a trigger entry raises quest to 100, and close or Ok lowers it again.
/// </summary>
[Serializable]
public class quest2 : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public UnityEngine.Texture atexture;
	public int quest;
	public int inprogress;
	public int complete1;
	public int complete2;
	public UnityEngine.GameObject trashtobuy;
	public UnityEngine.GameObject trashtoplace;
	public int ok;
	public quest2()
	{
		this.native_width = 1920;
		this.native_height = 1080;
	}

	public virtual void OnTriggerEnter()
	{
		if (this.quest < 100)
		{
			this.quest += 100;
		}
	}

	public virtual void OnGUI()
	{
		float scl_x = Screen.width / this.native_width;
		float scl_y = Screen.height / this.native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
		if (this.quest >= 100 && this.complete1 <= 0)
		{
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "quest");
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100, 40), "close"))
			{
				this.quest = this.quest - 100;
			}

			GUI.Label(new Rect(900, 700, 1000, 1000), "We got information that there is a terrorist on our plane. You need to find him.hint : he is a zombie");
			// Drawn beside the first step's text, scaled to fit a 150x150 square with alpha
			// blending.
			GUI.DrawTexture(new Rect(600, 600, 150, 150), this.atexture, ScaleMode.ScaleToFit, true, 0);
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 500) / 10 + 300, 100, 100), "Ok"))
			{
				this.quest = this.quest - 100;
				// No guard: each repeated Ok adds another 100, e.g. two Oks give 200.
				this.inprogress += 100;
			}
		}

		if (this.quest >= 100 && this.complete1 >= 100)
		{
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "quest");
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100, 40), "close"))
			{
				this.quest = this.quest - 100;
			}

			GUI.Label(new Rect(900, 700, 1000, 1000), "Dear, please, can you clean up in the compartment");
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 500) / 10 + 300, 100, 100), "Ok"))
			{
				this.quest = this.quest - 100;
				// Runs on every Ok, so the object is moved again each time.
				this.trashtobuy.transform.position = this.trashtoplace.transform.position;
			}
		}

		// Shown whenever complete2 reaches 3500, whatever quest holds, and it has no close button.
		if (this.complete2 >= 3500)
		{
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "completed !");
			GUI.Label(new Rect(900, 700, 1000, 1000), "Compartment is so clear now ! Thank you !");
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 500) / 10 + 300, 100, 100), "next level"))
			{
				// Loads the scene at build index 16.
				Application.LoadLevel(16);
			}
		}
	}

	public virtual void Main()
	{
	}
}

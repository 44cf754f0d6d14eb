/*
 * Steps a single quest dialog through four stages, each drawn by its own OnGUI branch and picked
 * by the counters ah, inprogress1, complete1 and complete2. ah is the visibility gate that trigger
 * entries raise and close or Ok lower. Stage one's Ok starts the errand, stage two waits for
 * complete1, stage three for complete2 of 100 or more, and stage three's Ok lowers complete2 by 50
 * to hand over to stage four.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class quest : MonoBehaviour
{
	public float native_width;
	public float native_height;
	/// <summary>
	/// Dialog texts for stages one to four, in that order.
	/// </summary>
	public string text1;
	public string text2;
	public string text3;
	public string text4;
	public UnityEngine.GameObject pillowsobject;
	public UnityEngine.GameObject pillowstoplace;
	public int pillowscount;
	public Camera cam1;
	public Camera camquest;
	public int ah;
	public int complete1;
	public int inprogress1;
	public int inprogress2;
	public int inprogress3;
	public int complete2;
	public int complete3;
	public int took1;
	public int took2;
	public int took3;
	public quest()
	{
		this.native_width = 1920;
		this.native_height = 1080;
		this.text1 = "Bring it to the man in the first";
		this.text2 = "Please make up salon. Do you see these pillows ?";
		this.text3 = "Thank you dear, compartment is so clear now !";
		this.text4 = "Hey dear, please check out how is it in a pilot cabin !";
	}

	/// <summary>
	/// A trigger entry raises ah to 100; entering again before closing leaves it there, so one close
	/// or Ok hides the dialog.
	/// </summary>
	public virtual void OnTriggerEnter()
	{
		if (this.ah < 100)
		{
			this.ah = this.ah + 100;
		}
	}

	public virtual void OnGUI()
	{
		float scl_x = Screen.width / this.native_width;
		float scl_y = Screen.height / this.native_height;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
		// Stage one: shown until its Ok sets inprogress1, which keeps it hidden while inprogress1
		// stays above 0.
		if (this.ah >= 100 && this.complete1 <= 0 && this.inprogress1 <= 0)
		{
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "quest");
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100, 40), "close"))
			{
				this.ah = this.ah - 100;
			}

			GUI.Label(new Rect(900, 700, 1000, 1000), this.text1);
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 500) / 10 + 300, 100, 100), "Ok"))
			{
				this.ah = this.ah - 100;
				this.inprogress1 = this.inprogress1 + 100;
				this.took1 = this.took1 + 100;
			}
		}

		// Stage two needs both complete1 and inprogress1 at 100 or more; its Ok moves
		// pillowsobject onto pillowstoplace.
		if (this.ah >= 100 && this.complete1 >= 100 && this.inprogress1 >= 100)
		{
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "quest");
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100, 40), "close"))
			{
				this.ah = this.ah - 100;
			}

			GUI.Label(new Rect(900, 700, 1000, 1000), this.text2);
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 500) / 10 + 300, 100, 100), "Ok"))
			{
				this.ah = this.ah - 100;
				this.inprogress2 = this.inprogress2 + 100;
				this.took2 = this.took2 + 100;
				this.pillowsobject.transform.position = this.pillowstoplace.transform.position;
			}
		}

		// Unlike the other stages this one needs no trigger entry: it shows while ah is 0, and
		// close lowers ah to hide it until the next entry.
		if (this.ah >= 0 && this.complete2 >= 100)
		{
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "quest");
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100, 40), "close"))
			{
				// At ah 0 this gives -100, and since an entry adds only 100, reaching stage four's
				// 100 then takes two entries.
				this.ah = this.ah - 100;
			}

			GUI.Label(new Rect(900, 700, 1000, 1000), this.text3);
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 500) / 10 + 300, 100, 100), "Ok"))
			{
				// 100 becomes 50, which hides this stage and matches stage four's exact test;
				// inprogress1 back to 0 retires stage two.
				this.complete2 = this.complete2 - 50;
				this.inprogress1 = this.inprogress1 - 100;
			}
		}

		// Ok here leaves complete2 at 50, so this stage shows again on each later entry.
		if (this.ah >= 100 && this.complete2 == 50)
		{
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "quest");
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100, 40), "close"))
			{
				this.ah = this.ah - 100;
			}

			GUI.Label(new Rect(900, 700, 1000, 1000), this.text4);
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 500) / 10 + 300, 100, 100), "Ok"))
			{
				this.inprogress3 = this.inprogress3 + 100;
				this.ah = this.ah - 100;
			}
		}
	}

	public virtual void Main()
	{
	}
}

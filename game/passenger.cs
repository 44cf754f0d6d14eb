/*
 * Lets a passenger be given cola and a meal from the inventory component on inventor, each once,
 * and reports each hand-over to the finished component on ho. A trigger entry opens the dialog.
 * Each give button needs the dialog open, its took flag at 0 and at least 10 of that stock, then
 * spends stock, sets the flag, closes the dialog and adds 100 to fin.finish.
 */
using System;
using UnityEngine;
using Boo.Lang;
using Boo.Lang.Runtime;

[Serializable]
public class passenger : MonoBehaviour
{
	public float native_width;
	public float native_height;
	public UnityEngine.GameObject inventor;
	public inventory st;
	public UnityEngine.GameObject ho;
	public finished fin;
	public int took1;
	public int took2;
	public int opened;
	public passenger()
	{
		this.native_width = 1920;
		this.native_height = 1080;
	}

	public virtual void Start()
	{
		this.st = (inventory) this.inventor.GetComponent(typeof(inventory));
		this.fin = (finished) this.ho.GetComponent(typeof(finished));
	}

	public virtual void OnTriggerEnter()
	{
		if (this.opened < 100)
		{
			this.opened = this.opened + 100;
		}
	}

	public virtual void OnGUI()
	{
		if (this.opened >= 100)
		{
			float scl_x = Screen.width / this.native_width;
			float scl_y = Screen.height / this.native_height;
			GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(scl_x, scl_y, 1));
			GUI.Label(new Rect(900, 600, 2500, 1000), "Cola and meal please, no bread. ");
			GUI.Label(new Rect(900, 620, 2500, 1000), string.Empty);
			GUI.Box(new Rect((Screen.width - 2000) / 2, (Screen.height - 700) / 0.8f, 8000, 5000), "Passenger");
			if (GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 300) / 10 + 200, 100, 40), "close"))
			{
				this.opened = this.opened - 100;
			}
		}

		// Cola needs 10 and spends 5, so a stock of 100 ends at 95; the meal below needs 10 and
		// spends 1.
		if (this.took1 <= 0 && this.opened >= 100 && this.st.amount2 >= 10 && GUI.Button(new Rect((Screen.width + 100) / 2, (Screen.height + 4000) / 10 + 200, 100, 40), "give cola"))
		{
			this.st.amount2 = this.st.amount2 - 5;
			this.took1 = this.took1 + 100;
			this.opened = this.opened - 100;
			// One passenger can add at most 200, so the 300 that finished checks takes gives from
			// more than one passenger sharing the same ho.
			this.fin.finish = this.fin.finish + 100;
		}

		if (this.took2 <= 0 && this.opened >= 100 && this.st.amount3 >= 10 && GUI.Button(new Rect((Screen.width - 100) / 2, (Screen.height + 4000) / 10 + 200, 100, 40), "give meal"))
		{
			this.st.amount3 = this.st.amount3 - 1;
			this.took2 = this.took2 + 100;
			this.opened = this.opened - 100;
			this.fin.finish = this.fin.finish + 100;
		}
	}

	public virtual void Main()
	{
	}
}
